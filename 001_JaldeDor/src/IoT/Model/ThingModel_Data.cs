/*
 * Holds a thing model's metadata: create and update times, project and model ids, name, version
 * and description. It also holds the model definition itself as a ThingModel object. The
 * properties only store the values that are assigned to them.
 */
using System;



using JaldeDor.IoT.Core;

namespace JaldeDor.IoT.Model
{
    public class ThingModel_Data
	{
		private long? _updateTime;
		public long? updateTime {
			get {
				return _updateTime;
			}
			set	{
				_updateTime = value;
			}
		}
		private long? _createTime;
		public long? createTime {
			get {
				return _createTime;
			}
			set	{
				_createTime = value;
			}
		}
		private String _projectId;
		public String projectId {
			get {
				return _projectId;
			}
			set	{
				_projectId = value;
			}
		}
		private String _thingModelId;
		public String thingModelId {
			get {
				return _thingModelId;
			}
			set	{
				_thingModelId = value;
			}
		}
		private String _thingModelName;
		public String thingModelName {
			get {
				return _thingModelName;
			}
			set	{
				_thingModelName = value;
			}
		}
		private String _thingModelVersion;
		public String thingModelVersion {
			get {
				return _thingModelVersion;
			}
			set	{
				_thingModelVersion = value;
			}
		}
		private String _thingModelDesc;
		public String thingModelDesc {
			get {
				return _thingModelDesc;
			}
			set	{
				_thingModelDesc = value;
			}
		}
		/// <summary>
		/// Typed as ThingModel here, whereas UpdateThingModelRequest.thingModelJson takes a string.
		/// A value read from here must therefore be turned into text before it can be passed to an
		/// update.
		/// </summary>
		private ThingModel _thingModelJson;
		public ThingModel thingModelJson {
			get {
				return _thingModelJson;
			}
			set	{
				_thingModelJson = value;
			}
		}
	}
}
