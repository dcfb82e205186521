/*
 * Holds one official price entry: ID, name, money amount, type and remark, with property names
 * that start in lower case over private fields. All three int members are non-nullable and start
 * at 0, and the class has no [Serializable] attribute.
 */
namespace oa_manage.Model
{
    //ES_Manage_OfficialPrice
    public class ES_Manage_OfficialPrice
    {
        private int _officialprice_id;

        public int officialPrice_ID
        {
            get { return _officialprice_id; }
            set { _officialprice_id = value; }
        }

        private string _officialprice_name;

        public string officialPrice_Name
        {
            get { return _officialprice_name; }
            set { _officialprice_name = value; }
        }

        /// <summary>
        /// Money is an int, so only whole amounts fit; a value such as 12.5 can't be stored, and a
        /// new object reads 0 rather than "not set".
        /// </summary>
        private int _officialprice_money;

        public int officialPrice_Money
        {
            get { return _officialprice_money; }
            set { _officialprice_money = value; }
        }

        private int _officialprice_type;

        public int officialPrice_Type
        {
            get { return _officialprice_type; }
            set { _officialprice_type = value; }
        }

        private string _officialprice_remark;

        public string officialPrice_Remark
        {
            get { return _officialprice_remark; }
            set { _officialprice_remark = value; }
        }

        public ES_Manage_OfficialPrice() { }

        //属性public部分就是（get/set）方法
    }
}
