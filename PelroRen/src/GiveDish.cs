namespace PelroRen
{
    /// <summary>
    /// 赠菜信息（点菜时按买赠规则计算赠送的菜品）
    /// </summary>
    public class GiveDish
    {
        /// <summary>
        /// 买的菜品行ID
        /// </summary>
        public string bdId;
        /// <summary>
        /// 赠送菜品ID
        /// </summary>
        public string giveDishId;
        /// <summary>
        /// 赠送菜品做法ID
        /// </summary>
        public string giveDishDaId;
        /// <summary>
        /// 买多少
        /// </summary>
        public decimal consumeNum;
        /// <summary>
        /// 赠多少
        /// </summary>
        public decimal giveNum;
        /// <summary>
        /// 点菜数量
        /// </summary>
        public decimal unitNum;
        /// <summary>
        /// 是否赠菜
        /// </summary>
        public bool isGiveDish;
        /// <summary>
        /// 菜品类型（单品/套餐/套餐子菜）
        /// </summary>
        public int dishSetDiv;
    }
}
