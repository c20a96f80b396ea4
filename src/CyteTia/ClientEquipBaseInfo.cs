/*
 * A client-side copy of one equipment config record, filled by FromEquipBaseInfo from a
 * pelnelix.EquipBaseInfo. Plain numeric and flag fields are copied across as they are, while the
 * text fields arrive as string IDs and are resolved through a BinStringTable.
 */
using System;

namespace CyteTia
{
	public class ClientEquipBaseInfo
	{
		public uint EquipId;
		public string EquipName;
		public string ResAtlas;
		public byte SkeletonType;
		public string ResKey;
		public string ResModel;
		public string SkinPath;
        public string MaterialPath;
		public byte Gender;
		public int Level;
		public byte Type;
		public int WearPos;
		public byte Job;
		public byte Attribute;
		public byte BindAttr;
		public byte LeftTimeType;
		public int LeftTimeValue;
		public int Price;
		public byte MoneyType;
		public byte bCanDismantle;
		public byte bCanUpgradeStar;
		public byte bCanHeCheng;
		public byte bCanMingJiang;
		public byte MaxStarNum;
		public byte MaxDecorateNum;
		public string Describe;
        public int EffectID;
        public int Para;

        /// <summary>
        /// Leaves every field at its default, meaning null strings and zero numbers; GamePropsEquip
        /// relies on this when it builds a placeholder for an unconfigured item.
        /// </summary>
        public ClientEquipBaseInfo()
		{
        }

        /// <summary>
        /// The source is taken by ref but only read. Seven fields (EquipName, ResAtlas, ResKey,
        /// ResModel, SkinPath, MaterialPath, Describe) are looked up by ID in stringTable, so a
        /// null stringTable would throw here. Every other field is assigned directly, and the
        /// source's lowercase para lands in Para.
        /// </summary>
        public void FromEquipBaseInfo(ref pelnelix.EquipBaseInfo equipBaseInfo, BinStringTable stringTable)
		{
			EquipId = equipBaseInfo.EquipId;
			EquipName = stringTable.GetStringByID(equipBaseInfo.EquipName);
			ResAtlas = stringTable.GetStringByID(equipBaseInfo.ResAtlas);
			SkeletonType = equipBaseInfo.SkeletonType;
			ResKey = stringTable.GetStringByID(equipBaseInfo.ResKey);
			ResModel = stringTable.GetStringByID(equipBaseInfo.ResModel);
			SkinPath = stringTable.GetStringByID(equipBaseInfo.SkinPath);
            MaterialPath = stringTable.GetStringByID(equipBaseInfo.MaterialPath);
			Gender = equipBaseInfo.Gender;
			Level = equipBaseInfo.Level;
			Type = equipBaseInfo.Type;
			WearPos = equipBaseInfo.WearPos;
			Job = equipBaseInfo.Job;
			Attribute = equipBaseInfo.Attribute;
			BindAttr = equipBaseInfo.BindAttr;
			LeftTimeType = equipBaseInfo.LeftTimeType;
			LeftTimeValue = equipBaseInfo.LeftTimeValue;
			Price = equipBaseInfo.Price;
			MoneyType = equipBaseInfo.MoneyType;
			bCanDismantle = equipBaseInfo.bCanDismantle;
			bCanUpgradeStar = equipBaseInfo.bCanUpgradeStar;
			bCanHeCheng = equipBaseInfo.bCanHeCheng;
			bCanMingJiang = equipBaseInfo.bCanMingJiang;
			MaxStarNum = equipBaseInfo.MaxStarNum;
			MaxDecorateNum = equipBaseInfo.MaxDecorateNum;
			Describe = stringTable.GetStringByID(equipBaseInfo.Describe);
            EffectID = equipBaseInfo.EffectID;
            Para = equipBaseInfo.para;
        }
	}
}
