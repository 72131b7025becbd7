using System;
using System.Text;
using System.Runtime.Serialization;

namespace PPView
{
	/**
	*	A Class representing the PathId and it's Properties
	**/
	[Serializable]
	public class CMPIOPath : ISerializable
	{
		/// <summary>
		/// Unlike the device class, this one carries strings that may stay null: InstanceName is
		/// only set by the two-argument constructor or the setter, and AdapterName only by its
		/// setter.
		/// </summary>
		private string m_szInstanceName;
		/// <summary>
		/// Caption is never written by GetObjectData nor read back, so after deserialization it is
		/// null rather than the empty string the constructors give it.
		/// </summary>
		private string m_szCaption;
		private UInt64 m_u64PathId;
		/// <summary>
		/// Bus, device and function numbers give the adapter's location and are each a single byte,
		/// 0 to 255.
		/// </summary>
		private Byte m_uiBusNumber;
		private Byte m_uiDeviceNumber;
		private Byte m_uiFunctionNumber;
		private String m_szAdapterName;
		
		public string InstanceName
		{
			get { return m_szInstanceName; }
			set { m_szInstanceName = value; }
		}

		public string Caption
		{
			get { return m_szCaption; }
			set { m_szCaption = value; }
		}

		public UInt64 PathId
		{
			get { return m_u64PathId; }
			set { m_u64PathId = value; }
		}

		public Byte BusNumber
		{
			get { return m_uiBusNumber; }
			set { m_uiBusNumber = value; }
		}

		public Byte DeviceNumber
		{
			get { return m_uiDeviceNumber; }
			set { m_uiDeviceNumber = value; }
		}

		public Byte FunctionNumber
		{
			get { return m_uiFunctionNumber; }
			set { m_uiFunctionNumber = value; }
		}

		public String AdapterName
		{
			get { return m_szAdapterName; }
			set { m_szAdapterName = value; }
		}

		// Constructor for serialization
		public CMPIOPath(SerializationInfo info, StreamingContext context)
		{
			// Keys must match those written in GetObjectData exactly; Caption is absent from both,
			// so adding it on one side only would make deserialization fail.
			m_szInstanceName = info.GetString("InstanceName");
			m_u64PathId = info.GetUInt64("PathId");
			m_uiBusNumber = info.GetByte("BusNumber");
			m_uiDeviceNumber = info.GetByte("DeviceNumber");
			m_uiFunctionNumber = info.GetByte("FunctionNumber");
			m_szAdapterName = info.GetString("AdapterName");
		}

		// Method for serialization
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			// A null InstanceName or AdapterName is stored and restored as null, so callers must
			// allow for null after loading.
			info.AddValue("InstanceName", m_szInstanceName);
			info.AddValue("PathId", m_u64PathId);
			info.AddValue("BusNumber", m_uiBusNumber);
			info.AddValue("DeviceNumber", m_uiDeviceNumber);
			info.AddValue("FunctionNumber", m_uiFunctionNumber);
			info.AddValue("AdapterName", m_szAdapterName);
		}

		/// <summary>
		/// Default Constructor.
		/// </summary>
		public CMPIOPath()
		{
			// InstanceName and AdapterName are left null here; only Caption is given an empty
			// string.
			m_szCaption = "";
			m_u64PathId = 0;
			m_uiBusNumber = 0;
			m_uiDeviceNumber = 0;
			m_uiFunctionNumber = 0;
		}

		/// <summary>
		/// Constructor that initializes PathId.
		/// </summary>
		/// <param name="szInstanceName">The instance name of the path.</param>
		/// <param name="uiPathId">The value to set as the Path Id.</param>
		public CMPIOPath(string szInstanceName, UInt64 uiPathId)
		{
			m_szInstanceName = szInstanceName;
			m_szCaption = "";
			m_u64PathId = uiPathId;
			m_uiBusNumber = 0;
			m_uiDeviceNumber = 0;
			m_uiFunctionNumber = 0;
		}

		/// <summary>
		/// Overloaded constructor that initializes PathId.
		/// </summary>
		/// <param name="uiPathId">The first parameter, the value to set as the Path Id.</param>
		public CMPIOPath(UInt64 uiPathId)
		{
			m_szCaption = "";
			m_u64PathId = uiPathId;
			m_uiBusNumber = 0;
			m_uiDeviceNumber = 0;
			m_uiFunctionNumber = 0;
		}

		/// <summary>
		/// Retrieves the value for the Instance name.
		/// </summary>
		/// <returns>The Instance name.</returns>
		public string GetInstanceName()
		{
			return m_szInstanceName;
		}

		/// <summary>
		/// Retrieves the PathId Member.
		/// </summary>
		/// <returns>The PathId.</returns>
		public UInt64 GetPathId()
		{
			return m_u64PathId;
		}

		/// <summary>
		/// Sets the PathId.
		/// </summary>
		/// <param name="uiPathId">The new PathId.</param>
		public void SetPathId(UInt64 uiPathId)
		{
			m_u64PathId = uiPathId;
		}

		/// <summary>
		/// Retrieves the Bus Number.
		/// </summary>
		/// <returns>The Bus Number.</returns>
		public Byte GetBusNumber()
		{
			return m_uiBusNumber;
		}
	
		/// <summary>
		/// Sets the Bus Number.
		/// </summary>
		/// <param name="uiBusNumber">The new Bus Number.</param>
		public void SetBusNumber(Byte uiBusNumber)
		{
			m_uiBusNumber= uiBusNumber;
		}

		/// <summary>
		/// Retrieves the Device Number.
		/// </summary>
		/// <returns>The Device Number.</returns>
		public Byte GetDeviceNumber()
		{
			return m_uiDeviceNumber;
		}

		/// <summary>
		/// Sets the Device Number.
		/// </summary>
		/// <param name="uiDeviceNumber">The new Device Number.</param>
		public void SetDeviceNumber(Byte uiDeviceNumber)
		{
			m_uiDeviceNumber = uiDeviceNumber;
		}

		/// <summary>
		/// Retrieves the Function Number.
		/// </summary>
		/// <returns>The Function Number.</returns>
		public Byte GetFunctionNumber()
		{
			return m_uiFunctionNumber;
		}

		/// <summary>
		/// Sets the Function Number.
		/// </summary>
		/// <param name="uiFunctionNumber">The new Function Number.</param>
		public void SetFunctionNumber(Byte uiFunctionNumber)
		{
			m_uiFunctionNumber= uiFunctionNumber;
		}

		/// <summary>
		/// Retrieves the Adapter name.
		/// </summary>
		/// <returns>The Adapter String which can be shown on the UI.</returns>
		public String GetAdapterName()
		{
			return m_szAdapterName;
		}

		/// <summary>
		/// Sets the Adapter name.
		/// </summary>
		/// <param name="szAdapterName">The Adapter String which can be shown on the UI.</param>
		public void SetAdapterName(String szAdapterName)
		{
			m_szAdapterName= szAdapterName;
		}
	}
}
