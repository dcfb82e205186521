/*
 * Holds six values for one record behind get/set properties that store whatever is assigned.
 * ES_Receipt_File_ReceiptID is a plain int? number, so a record is tied to another only by
 * matching that value.
 */
using System;
namespace oa_manage.Model
{
    /// <summary>
    /// ES_Receipt_File:实体类(属性说明自动提取数据库字段的描述信息)
    /// </summary>
    [Serializable]
    public class ES_Receipt_File
    {
        public ES_Receipt_File()
        { }
        #region Model
        private int _es_receipt_fileid;
        private int? _es_receipt_file_receiptid;
        private DateTime? _es_receipt_filedate;
        /// <summary>
        /// decimal? keeps the money value exact. Null means no value was set, which differs from 0.
        /// </summary>
        private decimal? _es_receipt_filemoney;
        /// <summary>
        /// ES_Receipt_FileNum is a string, so leading zeros such as 00123 survive unchanged.
        /// </summary>
        private string _es_receipt_filenum;
        /// <summary>
        /// ES_Receipt_FileImg holds only a string; no image is loaded or checked here.
        /// </summary>
        private string _es_receipt_fileimg;
        public int ES_Receipt_FileID
        {
            set { _es_receipt_fileid = value; }
            get { return _es_receipt_fileid; }
        }
        public int? ES_Receipt_File_ReceiptID
        {
            set { _es_receipt_file_receiptid = value; }
            get { return _es_receipt_file_receiptid; }
        }
        public DateTime? ES_Receipt_FileDate
        {
            set { _es_receipt_filedate = value; }
            get { return _es_receipt_filedate; }
        }
        public decimal? ES_Receipt_FileMoney
        {
            set { _es_receipt_filemoney = value; }
            get { return _es_receipt_filemoney; }
        }
        public string ES_Receipt_FileNum
        {
            set { _es_receipt_filenum = value; }
            get { return _es_receipt_filenum; }
        }
        public string ES_Receipt_FileImg
        {
            set { _es_receipt_fileimg = value; }
            get { return _es_receipt_fileimg; }
        }
        #endregion Model
    }
}
