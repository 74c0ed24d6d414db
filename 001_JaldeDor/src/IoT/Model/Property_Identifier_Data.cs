/*
 * Holds one timestamped value from a page of device property results.
 */
using System;

namespace JaldeDor.IoT.Model
{
    public class Property_Identifier_Data
	{
		public long? time;
		public String value;
	}
}
