/*
 * A client-side copy of one goods config record, filled by FromGoodsBaseInfo from a
 * pelnelix.GoodsBaseInfo. Name, atlas, key and description are resolved from string IDs through a
 * BinStringTable, while the remaining fields are copied straight across.
 */
using System;

namespace CyteTia
{
	public class ClientGoodsBaseInfo
	{
        public uint ItemId;
        public string ItemName;//包裹物品名称
		public string ResAtlas;
		public string ResKey;
		public byte Type;
		public int SubType;
		public int Channel;
		public byte Job;
		public byte Color;
		public byte MinLevel;
		public byte MaxLevel;
		public byte BindAttr;
		public int MaxStack;
		public byte BatchUse;
		public byte ComposeFlag;
		public byte FastUse;
		public byte ValidTimeType;
		public uint ValidTimeValue;
		public byte ValidTimeStack;
		public string Describe;
		public int OfficeLimit;
		public int UseType;
		public int UseLimitType;
		public int CoolDownType;
		public int CoolDownTime;
		public int Price;
		public byte MoneyType;
        public pelnelix.FuncParam[] FuncParams;
        public byte ConsignmentType;
        public byte IsImportant;

        /// <summary>
        /// Leaves all fields at their defaults until FromGoodsBaseInfo is called.
        /// </summary>
        public ClientGoodsBaseInfo()
		{
        }

        /// <summary>
        /// Four fields (ItemName, ResAtlas, ResKey, Describe) go through stringTable, so it must
        /// not be null; the rest are copied directly, and the source's bIsImport is stored as
        /// IsImportant.
        /// </summary>
        public void FromGoodsBaseInfo(ref pelnelix.GoodsBaseInfo goodsBaseInfo, BinStringTable stringTable)
		{
            ItemId = goodsBaseInfo.ItemId;
            ItemName = stringTable.GetStringByID(goodsBaseInfo.ItemName);
			ResAtlas = stringTable.GetStringByID(goodsBaseInfo.ResAtlas);
			ResKey = stringTable.GetStringByID(goodsBaseInfo.ResKey);
			Type = goodsBaseInfo.Type;
			SubType = goodsBaseInfo.SubType;
			Channel = goodsBaseInfo.Channel;
			Job = goodsBaseInfo.Job;
			Color = goodsBaseInfo.Color;
			MinLevel = goodsBaseInfo.MinLevel;
			MaxLevel = goodsBaseInfo.MaxLevel;
			BindAttr = goodsBaseInfo.BindAttr;
			MaxStack = goodsBaseInfo.MaxStack;
			BatchUse = goodsBaseInfo.BatchUse;
			ComposeFlag = goodsBaseInfo.ComposeFlag;
			FastUse = goodsBaseInfo.FastUse;
			ValidTimeType = goodsBaseInfo.ValidTimeType;
			ValidTimeValue = goodsBaseInfo.ValidTimeValue;
			ValidTimeStack = goodsBaseInfo.ValidTimeStack;
			Describe = stringTable.GetStringByID(goodsBaseInfo.Describe);
			OfficeLimit = goodsBaseInfo.OfficeLimit;
			UseType = goodsBaseInfo.UseType;
			UseLimitType = goodsBaseInfo.UseLimitType;
			CoolDownType = goodsBaseInfo.CoolDownType;
			CoolDownTime = goodsBaseInfo.CoolDownTime;
			Price = goodsBaseInfo.Price;
			MoneyType = goodsBaseInfo.MoneyType;
            // An array is a reference type, so this shares the source's FuncParams array rather
            // than copying it; changes to its elements show up on both sides.
            FuncParams = goodsBaseInfo.FuncParams;
            ConsignmentType = goodsBaseInfo.ConsignmentType;
            IsImportant = goodsBaseInfo.bIsImport;
        }
	}
}
