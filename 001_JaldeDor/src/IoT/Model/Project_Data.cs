/*
 * Stores a project's times, description, name, id and icon as plain get/set properties, with no
 * logic beyond keeping the assigned values.
 */
using System;

namespace JaldeDor.IoT.Model
{
    public class Project_Data
	{
		/// <summary>
		/// The times are long? so a missing value stays null instead of becoming 0; this class does
		/// not fix their unit.
		/// </summary>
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
		private String _projectDesc;
		public String projectDesc {
			get {
				return _projectDesc;
			}
			set	{
				_projectDesc = value;
			}
		}
		private String _projectName;
		public String projectName {
			get {
				return _projectName;
			}
			set	{
				_projectName = value;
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
		private String _projectIcon;
		public String projectIcon {
			get {
				return _projectIcon;
			}
			set	{
				_projectIcon = value;
			}
		}
	}
}
