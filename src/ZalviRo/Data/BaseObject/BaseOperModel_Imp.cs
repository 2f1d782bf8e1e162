using System;

namespace ZalviRo.Data.BaseObject
{

    /// <summary>
    /// 第二层数据模型接口
    /// </summary>
	[Serializable]
	public class BaseOperModel_Imp
    {
	}

	
}
