using System.Collections.Generic;
using PrjStaff.SyokuMeiConvert;

namespace BunsyoEldeniaToDotNetConvert.Cls
{
    /// <summary>
    /// コンバート結果のリスト
    /// </summary>
    public class ClsKekkaList : List<ClsKekka>
    {
        public List<ClsKekka> GetList()
        {
            // Returns this list itself, not a copy, so any change made through it changes this
            // list.
            return this;
        }
    }
}
