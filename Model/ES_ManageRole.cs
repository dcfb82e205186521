/*
 * Holds one management role: an int ID, a name, a description, and two strings for page
 * permissions and page type. The properties are plain pass-throughs to private fields, and the
 * class is [Serializable].
 */
using System;

namespace oa_manage.Model
{
    [Serializable]
    public class ES_ManageRole
    {
        public ES_ManageRole() { }

        private int _managerole_id;
        public int ManageRole_ID
        {
            get { return _managerole_id; }
            set { _managerole_id = value; }
        }

        private string _managerole_name;
        public string ManageRole_Name
        {
            get { return _managerole_name; }
            set { _managerole_name = value; }
        }

        private string _managerole_description;
        public string ManageRole_Description
        {
            get { return _managerole_description; }
            set { _managerole_description = value; }
        }

        /// <summary>
        /// PagePermissions and PageType are single strings, so any structure inside them is neither
        /// parsed nor checked here and is stored exactly as given.
        /// </summary>
        private string _managerole_pagepermissions;
        public string ManageRole_PagePermissions
        {
            get { return _managerole_pagepermissions; }
            set { _managerole_pagepermissions = value; }
        }

        private string _managerole_pagetype;
        public string ManageRole_PageType
        {
            get { return _managerole_pagetype; }
            set { _managerole_pagetype = value; }
        }
    }
}
