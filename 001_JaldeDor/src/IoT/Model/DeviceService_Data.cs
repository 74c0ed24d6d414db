/*
 * Holds one record from a page of device service results.
 */
using System;

namespace JaldeDor.IoT.Model
{
    public class DeviceService_Data
	{
		public long? time;
		public int? serviceType;
		public String inParameter;
		public String outParameter;
	}
}
