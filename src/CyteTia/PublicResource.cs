/*
 * Holds shared UI assets assigned on a scene component (fonts, materials, colours, sprites) and
 * serves sprites from two fixed atlases by name. Awake fills one name-to-sprite cache per atlas
 * from Resources and registers the component as the static instance. The static data accessor
 * finds the component on the UI root when no instance is registered yet. GetPermanentSprite reads
 * those caches and loads misses through the sprite manager service, and the named wrappers fetch
 * specific main-UI sprites. OnDestroy clears the instance and drops the asset references and
 * caches.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class PublicResource : MonoBehaviour
    {
        /// <summary>
        /// Resources paths of the two atlases. Awake loads every sprite under each path, and
        /// GetPermanentSprite uses the same paths when a name is not in a cache.
        /// </summary>
        public const string COMMON_ATLAS_PATH = "UI/Texture/common/common_rgbs/common_RGB_32";
        public const string MAINUI_ATLAS_PATH = "UI/Texture/MainUI/MainUI_rgbs/MainUI_RGB_32";

        /// <summary>
        /// Sprite names looked up in the main-UI atlas by the Get...Sprite wrappers below.
        /// </summary>
        public const string AUTO_COMBAT_TXT ="UI_background_zidongzhandou_RGB";
        public const string AUTO_GATHER_TXT ="UI_background_zidongcaiji_RGB";
        public const string AUTO_FINDPATH_TXT="UI_background_zidongxunlu_RGB";
        public const string FOLLOW_TXT ="UI_Follow_RGB";

        
        /// <summary>
        /// PreLoadText reads Length on this array directly, so it must be assigned (it may be
        /// empty) before that method is called.
        /// </summary>
        public Font[] Fonts;
        // 灰白Material
        public Material UIGreyMaterial;
        //UIBlur动画控制器
        public RuntimeAnimatorController UIBlurController;
        //blur材质
        public Material UIBlurMaterial;
        //文本颜色
        public Color TextWhiteColor;
        public Color TextBlueColor;
        public Color TextYellowColor;
        public Color TextGreenColor;
        public Color TextPurpleColor;

        //<Atlas/>
        //CommonAtlas Material
        public Material CommonMaterial;
        public Material CommonGreyMaterial;
        //MainUIAtlas Material
        public Material MainUIMaterial;
        public Material MainUIGreyMaterial;
        //Skill Material
        public Material SkillNormalMaterial;
        public Material SkillGrayMaterial;
        //Runne Material
        public Material RunneNormalMaterial;
        public Material RunneGrayMaterial;
        //NotationMark
        public Sprite RedPointSpt;

        public Sprite DefaultNPCHintSpt;

        public Sprite QQGameCenterStartNormal;
        public Sprite WXGameCenterStartNormal;

        public Sprite QQVIP;
        public Sprite QQSVIP;
        public Sprite WXVIP;
        public Texture2D MsgIcon;

        // 快捷方式
        private Dictionary<string, Sprite> m_CommonSpriteDict = new Dictionary<string, Sprite>();
        private Dictionary<string, Sprite> m_MainUISpriteDict = new Dictionary<string, Sprite>();

        /// <summary>
        /// Set by Awake and cleared by OnDestroy. The data getter also fills it from the UI root.
        /// </summary>
        private static PublicResource m_Instance;
        public static PublicResource data {
            get {
                // Only a null instance triggers the search. A failed search leaves it null, so the
                // next access searches again.
                if (m_Instance == null) {
                    bool found = false;
                    // 先从UIRoot处查找
                    IUISys tmpUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (tmpUISys != null)
                    {
                        GameObject objUIRoot = tmpUISys.GetUIRoot();
                        if (objUIRoot != null)
                        {
                            m_Instance = objUIRoot.GetComponent<PublicResource>();
                            // Marked found as soon as a UI root object exists, even if that object
                            // has no PublicResource component. The name search below therefore
                            // runs only when no UI root is available.
                            found = true;
                        }
                    }
                    // 查找失败后尝试直接查找
                    if (!found) {
                        // Scene-wide search by object name. GameObject.Find only returns active
                        // objects.
                        GameObject go = GameObject.Find("UIRoot_YL");
                        if (go != null) {
                            m_Instance = go.GetComponent<PublicResource>();
                        }
                    }
                }

                return m_Instance;
            }
        }

        void Awake()
        {
            // Resources.LoadAll returns every sprite stored under the path, which means all slices
            // of the atlas texture.
            Sprite[] arrSpt = Resources.LoadAll<Sprite>(COMMON_ATLAS_PATH);
            if (arrSpt != null)
            {
                for (int i = 0; i < arrSpt.Length; ++i)
                {
                    // Dictionary.Add throws on a repeated key. Sprite names within one atlas must
                    // therefore be unique, and Awake must fill each cache only once.
                    m_CommonSpriteDict.Add(arrSpt[i].name, arrSpt[i]);
                }
            }

            arrSpt = Resources.LoadAll<Sprite>(MAINUI_ATLAS_PATH);
            if (arrSpt != null)
            {
                for (int i = 0; i < arrSpt.Length; ++i)
                {
                    m_MainUISpriteDict.Add(arrSpt[i].name, arrSpt[i]);
                }
            }
            // Assigned after both caches are filled. From then on the data getter returns this
            // component without searching.
            m_Instance = this;
        }

        /// <summary>
        /// Releasing the static instance makes data search again for a new component. The Fonts
        /// entries are nulled one by one before the array reference itself is dropped.
        /// </summary>
        void OnDestroy()
        {
            m_Instance = null;

            UIGreyMaterial = null;
            UIBlurController = null;
            UIBlurMaterial = null;
            
            CommonMaterial = null;
            CommonGreyMaterial = null;
            MainUIMaterial = null;
            MainUIGreyMaterial = null;

            SkillNormalMaterial = null;
            SkillGrayMaterial = null;
            RunneNormalMaterial = null;
            RunneGrayMaterial = null;

            RedPointSpt = null;

            DefaultNPCHintSpt = null;
            
            //平台图标
            QQGameCenterStartNormal = null;
            WXGameCenterStartNormal = null;

            QQVIP = null;
            QQSVIP = null;
            WXVIP = null;

            MsgIcon = null;
            
			if (Fonts != null)
            {
                for (int i=0; i<Fonts.Length; i++)
                Fonts[i] = null;
                Fonts = null;
            }
            
            if (m_CommonSpriteDict != null)
            {
                m_CommonSpriteDict.Clear();
                m_CommonSpriteDict = null;
            }
            if (m_MainUISpriteDict != null)
            {
                m_MainUISpriteDict.Clear();
                m_MainUISpriteDict = null;
            }
        }

        /// <summary>
        /// Returns a sprite from the chosen atlas cache, loading and caching it on a miss. Returns
        /// null when the sprite manager service is missing (even for cached names), when the load
        /// yields nothing, or for an atlas type other than Common and MainUI. A failed load is not
        /// cached, so the next call tries again. Example: the first call for a MainUI name absent
        /// from the cache loads it from MAINUI_ATLAS_PATH and adds it, and a second call for that
        /// name is served from the cache.
        /// </summary>
        public Sprite GetPermanentSprite(ePermanentAtlasType atlasType, string spriteName)
        {
            ISpriteManager tmpSpriteManager = (ISpriteManager)GameKernel.Get(EServiceType.SpriteManager);
            if (tmpSpriteManager == null)
            {
                return null;
            }

            Sprite findSprite = null;

            switch (atlasType)
            {
            case ePermanentAtlasType.Common:
                {
                    if (!m_CommonSpriteDict.TryGetValue(spriteName, out findSprite))
                    {
                        Sprite newSpt = tmpSpriteManager.LoadSingleSpriteInMultipleSprite(COMMON_ATLAS_PATH, spriteName, true);
                        if (newSpt != null)
                        {
                            findSprite = newSpt;
                            m_CommonSpriteDict.Add(spriteName, newSpt);
                        }
                    }
                }
                break;
            case ePermanentAtlasType.MainUI:
                {
                    if (!m_MainUISpriteDict.TryGetValue(spriteName, out findSprite))
                    {
                        Sprite newSpt = tmpSpriteManager.LoadSingleSpriteInMultipleSprite(MAINUI_ATLAS_PATH, spriteName, true);
                        if (newSpt != null)
                        {
                            m_MainUISpriteDict.Add(spriteName, newSpt);
                            findSprite = newSpt;
                        }
                    }
                }
                break;
            }

            return findSprite;
        }

        public Sprite GetAutoCombatSprite()
        {
            return GetPermanentSprite(ePermanentAtlasType.MainUI, AUTO_COMBAT_TXT);
        }
        public Sprite GetAutoGatherSprite()
        {
            return GetPermanentSprite(ePermanentAtlasType.MainUI, AUTO_GATHER_TXT);
        }
        public Sprite GetAutoFindPathSprite()
        {
            return GetPermanentSprite(ePermanentAtlasType.MainUI, AUTO_FINDPATH_TXT);
        }

        public Sprite GetFollowSprite()
        {
            return GetPermanentSprite(ePermanentAtlasType.MainUI, FOLLOW_TXT);
        }
		
		/// <summary>
		/// Returns the same sprite as GetFollowSprite, since both look up FOLLOW_TXT.
		/// </summary>
		public Sprite GetFollowArmySprite()
        {
            return GetPermanentSprite(ePermanentAtlasType.MainUI, FOLLOW_TXT);
        }
        

		/// <summary>
		/// Asks Unity to add the glyphs of the fixed string below to the font's texture at size 18,
		/// so later text using those characters at that size needs no new glyph rendering. This
		/// runs only when the performance detector and its config exist and m_iPreLoadText is
		/// positive.
		/// </summary>
		void PreLoadText(Font font)
        {
			//针对手机Font进行大字符集默认加载
			if (PerformanceDetector.Instance != null 
			    && PerformanceDetector.Instance.GetPerformanceConfig() != null
				&& PerformanceDetector.Instance.GetPerformanceConfig().m_iPreLoadText > 0) {
			string preLoadText = "的一是在了不和有大這主中人上為們地個用工時要動國產以我到他會作來分生對於學下級就年階義發成部民可出能方進同行面說種過命度革而多子後自社加小機也經力線本電高量長黨得實家定深法表著水理化爭現所二起政三好十戰無農使性前等反體合鬥路圖把結第裡正新開論之物從當兩些還天資事隊批如應形想制心樣乾都向變關點育重其思與間內去因件日利相由壓員氣業代全組數果期導平各基或月毛然問比展那它最及外沒看治提五解系林者米群頭意只明四道馬認次文通但條較克又公孔領軍流入接席位情運器並飛原油放立題質指建區驗活眾很教決特此常石強極土少已根共直團統式轉別造切九你取西持總料連任志觀調七麼山程百報更見必真保熱委手改管處己將修支識病象幾先老光專什六型具示復安帶每東增則完風回南廣勞輪科北打積車計給節做務被整聯步類集號列溫裝即毫知軸研單色堅據速防史拉世設達爾場織歷花受求傳口斷況採精金界品判參層止邊清至萬確究書術狀廠須離再目海交權且兒青才證低越際八試規斯近注辦布門鐵需走議縣兵固除般引齒千勝細影濟白格效臵推空配刀葉率述今選養德話查差半敵始片施響收華覺備名紅續均藥標記難存測士身緊液派准斤角降維板許破述技消底床田勢端感往神便賀村構照容非搞亞磨族火段算適講按值美態黃易彪服早班麥削信排台聲該擊素張密害侯草何樹肥繼右屬市嚴徑螺檢左頁抗蘇顯苦英快稱壞移約巴材省黑武培著河帝僅針怎植京助升王眼她抓含苗副雜普談圍食射源例致酸舊卻充足短劃劑宣環落首尺波承粉踐府魚隨考刻靠夠滿夫失包住促枝局菌桿周護岩師舉曲春元超負砂封換太模貧減陽揚江析畝木言球朝醫校古呢稻宋聽唯輸滑站另衛字鼓剛寫劉微略範供阿塊某功套友限項余倒卷創律雨讓骨遠幫初皮播優佔死毒圈偉季訓控激找叫雲互跟裂糧粒母練塞鋼頂策雙留誤礎吸阻故寸盾晚絲女散焊功株親院冷徹彈錯散商視藝滅版烈零室輕血倍缺釐泵察絕富城衝噴壤簡否柱李望盤磁雄似困鞏益洲脫投送奴側潤蓋揮距觸星松送獲興獨官混紀依未突架寬冬章濕偏紋吃執閥礦寨責熟穩奪硬價努翻奇甲預職評讀背協損棉侵灰雖矛厚羅泥辟告卵箱掌氧恩愛停曾溶營終綱孟錢待盡俄縮沙退陳討奮械載胞幼哪剝迫旋徵槽倒握擔仍呀鮮吧卡粗介鑽逐弱腳怕鹽末陰豐編印蜂急拿擴傷飛露核緣遊振操央伍域甚迅輝異序免紙夜鄉久隸缸夾念蘭映溝乙嗎儒殺汽磷艱晶插埃燃歡鐵補咱芽永瓦傾陣碳演威附牙芽永瓦斜灌歐獻順豬洋腐請透司危括脈宜笑若尾束壯暴企菜冠丙街萊貝輻腸付吉滲瑞驚頓擠秒懸姆爛森糖聖凹陶詞遲蠶億矩穗楚漢愈綠拖牛份染既秋遍鍛玉夏療尖殖井費州訪吹榮銅沿替滾客召旱悟刺腦措貫藏敢令隙爐殼硫煤迎鑄粘探臨薄旬善福縱擇禮願伏殘雷延煙句純漸耕跑澤慢栽魯赤繁境潮橫掉錐希池敗船假亮謂托夥哲懷割擺貢呈勁財儀沈煉麻罪祖息車穿貨銷齊鼠抽畫飼龍庫守築房歌寒喜哥洗蝕廢納腹乎錄鏡婦惡脂莊擦險贊鐘搖典柄辯竹穀賣亂虛橋奧伯趕垂途額壁網截野遺靜謀弄掛課鎮妄盛耐援紮慮鍵歸符慶聚繞摩忙舞遇索顧膠羊湖釘仁音跡碎伸燈避泛亡答勇頻皇柳哈揭甘諾概憲濃島襲誰洪謝炮澆斑訊懂靈蛋閉孩釋乳巨徒私銀伊景坦累勻黴杜樂勒隔彎績招紹胡呼痛峰零柴簧午跳居尚丁秦稍追梁折耗鹼殊崗挖氏刃劇堆赫荷胸衡勤膜篇登駐案刊秧緩凸役剪川雪鏈漁啦臉戶洛孢勃盟買楊宗焦賽旗濾矽炭股坐蒸凝竟陷槍黎救冒暗洞犯筒您宋弧爆謬塗味津臂障褐陸啊健尊豆拔莫抵桑坡縫警挑汙冰柬嘴啥飯塑寄趙喊墊康遵牧遭幅園腔訂香肉弟屋敏恢忘衣孫齡嶺騙休借丹渡耳刨虎筆稀昆浪薩茶滴淺擁穴覆倫娘噸浸袖珠雌媽紫戲塔錘震歲貌潔剖牢鋒疑霸閃埔猛訴刷狠忽災鬧喬唐漏聞沈熔氯荒莖男凡搶像漿旁玻亦忠唱蒙予紛捕鎖尤乘烏智淡允叛畜俘摸鏽掃畢璃寶芯爺鑒秘淨蔣鈣肩騰枯拋軌堂拌爸循誘祝勵肯酒繩窮塘燥泡袋朗餵鋁軟渠顆慣貿糞綜牆趨彼屆墨礙啓逆卸航霧";
        font.RequestCharactersInTexture(preLoadText, 18);
            }

        }
		
		// 预加载文本
		public void PreLoadText()
        {
            // Runs the per-font overload for each entry in array order. An empty array does
            // nothing.
            if (Fonts.Length > 0)
            {
                Font font = null;
                for (int i=0; i<Fonts.Length; ++i)
                {
                    font = Fonts[i];
					PreLoadText(font);
				}
            }
        }
    }
}
