/*
 * Holds one plate record's values for the model layer: backing fields, public properties over
 * them, and an enum naming the properties. The model gets its implementation object from getImp as
 * a new WmsPlate_base_Imp. The id and DataRow constructors fill the model at once through
 * getModel. The operater, dr and lastmodified properties use fields inherited from the base class,
 * and dr and lastmodified have no setter here.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using ZalviRo.Data.BaseObject;
using ZalviRo.Utils;

/// <summary>
///WmsPlate_base 的摘要说明
///</summary>
namespace ZalviRo.wms.Data.Model
{
    [Serializable]
    public class WmsPlate_base : BaseModel
    {
        #region 变量定义
        internal string _plateId = String.Empty;
        internal int _color;
        internal string _preInOrderNo = String.Empty;
        internal string _waveNo = String.Empty;
        internal string _pickOrderNo = String.Empty;
        internal string _customerId = String.Empty;
        internal string _transNo = String.Empty;
        internal int _partion;
        internal string _locationId = String.Empty;
        internal int _load;
        internal decimal _volume;
        internal decimal _length;
        internal decimal _width;
        internal decimal _height;
        internal int _terminal;
        internal int _type;
        internal int _state;
        internal string _createtime = String.Empty;

        internal string _OplateId = String.Empty;
        internal int _Ocolor;
        internal string _OpreInOrderNo = String.Empty;
        internal string _OwaveNo = String.Empty;
        internal string _OpickOrderNo = String.Empty;
        internal string _OcustomerId = String.Empty;
        internal string _OtransNo = String.Empty;
        internal int _Opartion;
        internal string _OlocationId = String.Empty;
        internal int _Oload;
        internal decimal _Ovolume;
        internal decimal _Olength;
        internal decimal _Owidth;
        internal decimal _Oheight;
        internal int _Oterminal;
        internal int _Otype;
        internal int _Ostate;
        internal int _Ooperater;
        internal string _Ocreatetime = String.Empty;

        #endregion

        #region "构造"
        /// <summary>
        /// Leaves every field at its default, with strings empty and numbers zero, until properties
        /// are set or a load runs.
        /// </summary>
        public WmsPlate_base()
        {
        }

        /// <summary>
        ///
        /// 使用主键初始化一个模型
        ///
        ///</summary>
        public WmsPlate_base(int id)
        {
            // _id is assigned before getModel is called, so that call can use the key.
            this._id = id;
            getModel();
        }

        /// <summary>
        ///
        /// 使用DataRow初始化模型
        ///
        ///</summary>
        public WmsPlate_base(DataRow dr)
        {
            // Fills the model from a row that is already loaded, through getModel(dr).
            getModel(dr);
        }
        /// <summary>
        ///
        /// 构建
        ///
        ///</summary>
        public WmsPlate_base(SqlConnection _Conn)
            : base(_Conn)
        {

        }
        #endregion

        #region 方法
        /// <summary>
        /// Creates a new WmsPlate_base_Imp and stores it in model_imp each time it runs.
        /// </summary>
        protected override void getImp()
        {
            model_imp = new WmsPlate_base_Imp();
        }
        #endregion

        #region 属性
        public string plateId
        {
            get { return _plateId; }
            set { _plateId = value; }
        }

        public int color
        {
            get { return _color; }
            set { _color = value; }
        }

        public string preInOrderNo
        {
            get { return _preInOrderNo; }
            set { _preInOrderNo = value; }
        }

        public string waveNo
        {
            get { return _waveNo; }
            set { _waveNo = value; }
        }

        public string pickOrderNo
        {
            get { return _pickOrderNo; }
            set { _pickOrderNo = value; }
        }

        public string customerId
        {
            get { return _customerId; }
            set { _customerId = value; }
        }

        public string transNo
        {
            get { return _transNo; }
            set { _transNo = value; }
        }

        public int partion
        {
            get { return _partion; }
            set { _partion = value; }
        }

        public string locationId
        {
            get { return _locationId; }
            set { _locationId = value; }
        }

        public int load
        {
            get { return _load; }
            set { _load = value; }
        }

        public decimal volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        public decimal length
        {
            get { return _length; }
            set { _length = value; }
        }

        public decimal width
        {
            get { return _width; }
            set { _width = value; }
        }

        public decimal height
        {
            get { return _height; }
            set { _height = value; }
        }

        public int terminal
        {
            get { return _terminal; }
            set { _terminal = value; }
        }

        public int type
        {
            get { return _type; }
            set { _type = value; }
        }

        public int state
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// These three properties wrap inherited fields rather than the fields declared above.
        /// Because dr and lastmodified are read-only here, only code with direct access to those
        /// fields can change them.
        /// </summary>
        public int operater
        {
            get { return _operater; }
            set { _operater = value; }
        }

        public bool dr
        {
            get { return _dr; }

        }

        public string createtime
        {
            get { return _createtime; }
            set { _createtime = value; }
        }

        public string lastmodified
        {
            get { return _lastmodified; }

        }

        #endregion

        #region 属性字符串
        /// <summary>
        /// 属性枚举
        /// </summary>
        public enum fields
        {
            /// <summary>
            /// Members take their numbers by position from 0, so plateId is 0 and operater is 17;
            /// inserting or reordering a member shifts the numbers of every member after it. dr,
            /// createtime and lastmodified have no member.
            /// </summary>
            plateId,
            color,
            preInOrderNo,
            waveNo,
            pickOrderNo,
            customerId,
            transNo,
            partion,
            locationId,
            load,
            volume,
            length,
            width,
            height,
            terminal,
            type,
            state,
            operater
        }
        #endregion
    }
}
