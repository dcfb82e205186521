/*
 * Holds one pairing of a management user ID with a management role ID, plus its own int ID. Both
 * link IDs are int? while ES_ManageUser and ES_ManageRole use plain int IDs, so copying into this
 * class converts implicitly but reading back needs a null check.
 */
using System;

namespace oa_manage.Model
{
    [Serializable]
    public class ES_Manage_User_Role_Maping
    {
        public ES_Manage_User_Role_Maping() { }
        private int _manage_user_role_maping_id;
        public int Manage_User_Role_Maping_id
        {
            get { return _manage_user_role_maping_id; }
            set { _manage_user_role_maping_id = value; }
        }

        private int? _manageuser_id;
        public int? ManageUser_ID
        {
            get { return _manageuser_id; }
            set { _manageuser_id = value; }
        }

        private int? _managerole_id;
        public int? ManageRole_ID
        {
            get { return _managerole_id; }
            set { _managerole_id = value; }
        }
    }
}
