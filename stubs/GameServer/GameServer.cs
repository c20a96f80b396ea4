// Stand-in for the game's account and game server: a plain loopback server answering the sign-in, role and enter-game requests.
// The first packet of each connection is the client's account (its open id, UTF-8, which the connector stand-in sends on
// connect); players are keyed by it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using CyteTia;
using net;

namespace GameServer
{
    /// <summary>
    /// Speaks the framing of the connector replacement (each packet a 4-byte big-endian length, then
    /// a TDR-packed CSPKG) and decodes and encodes with the game's own net classes. Accounts are
    /// told apart by the open id of the connection's first packet; their roles are kept in memory until the server stops.
    /// Every request is logged; a reply echoes the request's dwCliSeq.
    /// </summary>
    public class Server
    {
        public const int DefaultPort = 9001;
        // The zone of the client's first connection (ApolloZoneRouteInfo(1, 1)); roles live on it.
        private const int ZoneID = 1;
        private const int PackageBufferLength = 65536;
        // A hero's HP and MP: nothing here fights, so they stay full at this.
        private const long FullHPAndMP = 100;
        // What a role has of gold, bind gold and bind silver: nothing here spends it.
        private const long Money = 10000;
        // A hero's move speed, in hundredths of a unit a second: the 5.8 the client walks at without a hero.
        private const int MoveSpeed = 580;
        // What the mall (its bind-gold tab 220) and the small shop (its tab 1) sell, tab numbers of the shop table:
        // product number, item number, money type and price a product; the mall's second costs more gold than a
        // role has.
        private const int MallTab = 220;
        private const int SmallShopTab = 1;
        private static readonly int[][] ms_MallGoods =
        {
            new int[] { 1, 10001, (int)EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD, 10 }, new int[] { 2, 10004, (int)EnmMoneyType.ENM_MONEY_TYPE_GOLD, 20000 },
        };
        // The mall's fashion page, its ride outfits (tab 0 of the shop table, under 230): the two outfits for gold.
        private const int FashionTab = 0;
        private static readonly int[][] ms_FashionGoods =
        {
            new int[] { 3, 20003, (int)EnmMoneyType.ENM_MONEY_TYPE_GOLD, 100 }, new int[] { 4, 20004, (int)EnmMoneyType.ENM_MONEY_TYPE_GOLD, 200 },
        };
        private static readonly int[][] ms_SmallShopGoods =
        {
            new int[] { 11, 10001, (int)EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, 100 }, new int[] { 12, 10003, (int)EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, 200 },
        };
        // The consignment market's listings, whatever is asked, on sale for a day: item number, count and unit price
        // in silver.
        private static readonly int[][] ms_Consignments = { new int[] { 10001, 5, 100 }, new int[] { 10002, 2, 300 } };
        // The exchange shop's offers, for the sub tag asked (the exchange table's 3000 and 3001): sub tag, order,
        // the item given, and the material taken with its count; no money besides (none of bound silver).
        private static readonly int[][] ms_Exchanges = { new int[] { 3000, 1, 10002, 10003, 2 }, new int[] { 3001, 2, 10001, 10003, 1 } };
        // The treasure-bag exchange (welfare tab 9): order, the item taken and its count, the item given.
        private static readonly int[][] ms_TreasureBagExchanges = { new int[] { 1, 10003, 1, 10001 }, new int[] { 2, 10003, 2, 10002 } };
        // A role's silver: what a family of the first tier costs, ten times over.
        private const long Silver = 1000000;
        // The world's level seal: the level roles may reach until it breaks.
        private const int LevelSealLevel = 60;
        // The PC account's bind award in bind gold, and its award (act) not yet reached; those before it are due.
        private const long PCBindGold = 100;
        private const byte PCAwardNotReached = 3;
        // Open grids of the bag (the first two pages; the third is shown locked) and of the warehouse.
        private const int OpenBagSlots = 32;
        private const int LockedBagSlots = 16;
        private const int OpenBankSlots = 16;
        // The mounts every role keeps (kinds of the client's c_ride_info table, first generation, the kind that
        // breeds), the first one ridden.
        private static readonly ushort[] ms_Rides = { 1, 2, 1 };
        // What every role carries in its bag, one stack a grid from grid 0: item number, goods (1) or
        // equipment (2), count and colour; the item tables hold these numbers. Equipment has
        // EquipHoles gem holes.
        private const int EquipHoles = 2;
        private static readonly int[][] ms_BagItems =
        {
            new int[] { 10001, 1, 5, 1 }, new int[] { 10002, 1, 2, 2 }, new int[] { 10005, 1, 2, 2 },
            new int[] { 10003, 1, 3, 1 }, new int[] { 10004, 1, 1, 3 }, new int[] { 20001, 2, 1, 4 }, new int[] { 20002, 2, 1, 5 },
            new int[] { 110812, 1, 2, 1 },
            // A rename card (the item the rename screen asks for).
            new int[] { 110881, 1, 1, 1 },
            // A white chicken-feather letter (the first the stall keeper takes).
            new int[] { 110033, 1, 1, 1 },
        };
        // What every role wears, each in the grid of its wear position (the equipment table's): item number, wear
        // position, colour, stars and the gem inlaid, with the hole (from 0) it fills; the two pieces make colour suite
        // WornSuite (of the client's c_equip_suite table).
        private static readonly int[][] ms_WornItems = { new int[] { 20001, 4, 4, 1, 10002, 0 }, new int[] { 20002, 5, 5, 1, 10005, 1 } };
        private const int WornSuite = 1;
        // The transformation a role enters the world in until it cancels it (1001 of the client's
        // trans/c_trans_data table, one that may be cancelled).
        private const int Transformation = 1001;
        // The travel task the week hands out (a task of the client's c_daily_task_baseinfo table).
        private const int WeeklyTravelTask = 101;
        // The boss the boss challenge draws: dungeon 3 of the client's pworld_Info table (a famous one).
        private const uint FamousPWorldID = 3;
        // The world bosses the boss list shows, all up at full health: bosses of the client's NPC table at their
        // monster areas of the big map (c_bigmap_info.bin) on map 1, in the country new roles are in (ENM_CID_1):
        // NPC number, x and z (world units × 100).
        private static readonly int[][] ms_WorldBosses = { new int[] { 20001, -500, 500 }, new int[] { 20002, 500, 500 } };
        // The imperial board's task it hands out (c_daily_task_baseinfo too).
        private const int BoardTask = 201;
        // The SGZ city (1 of the client's battle strip table) readying for its battle, at the first bet level
        // (c_sgz_bet_conf.bin).
        private const int SgzCity = 1;
        private const int SgzReadinessLevel = 1;
        // Moving to another country costs EmigrateSilver silver; a country takes EmigrateInMax movers a day.
        private const int EmigrateSilver = 500;
        private const int EmigrateInMax = 10;
        // The national convoy: a role may run ConvoyRunsADay silver cars a day, each for ConvoyFeeSilver silver.
        private const int ConvoyRunsADay = 3;
        private const uint ConvoyFeeSilver = 1000;
        // The book-snatching at the role's country's temple runs SnatchBookSeconds from the role's asking; the monks'
        // blood (full) is sent at its start and again SnatchBookBloodMilliseconds later.
        private const int SnatchBookSeconds = 10;
        private const int SnatchBookBloodMilliseconds = 1000;
        private const int FullMonkBlood = 100;
        // A new family's fund, in silver.
        private const int FamilyFund = 100000;
        // The city war a bid the family's fund covers brings: its bets are open CityWarBetMilliseconds, then the war runs
        // CityWarMilliseconds. A like on either side costs money of a type (money type, cost, likes a day).
        private const int CityWarBetMilliseconds = 8000;
        private const int CityWarMilliseconds = 12000;
        private static readonly int[][] ms_CityWarLikes =
        {
            new int[] { (int)EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, 1000, 10 }, new int[] { (int)EnmMoneyType.ENM_MONEY_TYPE_GOLD, 10, 10 },
        };
        // The least bid for the emperor contest, in silver.
        private const int EmperorMinBid = 100000;
        // A declared war lasts WarSeconds; then the defender, whom nobody has taken anything from, wins.
        private const int WarSeconds = 20;
        // The country war's field: the dungeon CountryWar.InCountryWarField takes for it, on the start map of the
        // defender's country; the four bosses of its inner city (CountryWarDataManager's EnmCountryWarMonsterNo).
        private const uint WarFieldDungeonID = 2;
        private static readonly int[] ms_WarFieldBosses = { 10002, 10001, 10003, 10004 };
        // The emperor contest a bid begins lasts this long, then ends with the bidding country's role crowned.
        private const int EmperorContestSeconds = 15;
        // The herb to gather on the start map (the NPC tables' gather object 60001) under its server id, beside the start.
        private const uint Herb = 60001;
        private const uint HerbID = 500001;
        private const int HerbX = -300;
        // The pig to steal (the NPC tables' gather object 60002) under its server id, beside the governor.
        private const uint Pig = 60002;
        private const uint PigID = 500002;
        private const int PigX = 600;
        private const int PigZ = -500;
        private const uint GatherMilliseconds = 3000;
        private static readonly string[] ms_Surnames = { "趙", "錢", "孫", "李", "周", "吳", "鄭", "王" };
        private static readonly string[] ms_MaleGivenNames = { "雲", "飛", "龍", "武", "傑", "強", "義", "翔" };
        private static readonly string[] ms_FemaleGivenNames = { "月", "雪", "婷", "芳", "玲", "燕", "蓉", "霞" };

        private static readonly FieldInfo[] ms_BodyFields = typeof(CSMsgBody).GetFields(BindingFlags.Public | BindingFlags.Instance);

        private class Session
        {
            public int m_PlayerID;
            // The account's open id, the connection's first packet.
            public string m_Account;
            public RoleListBriefData m_Role;
            public bool m_Dropped;
            // The connection, the map its role stands on and whether the role is in sight there (it has loaded it).
            public NetworkStream m_Stream;
            public int m_MapID;
            public bool m_InSight;
            // The role logs in again (its second or later login here): a returning role.
            public bool m_Returning;
            // The book-snatchings the role has asked about; only the last runs on.
            public int m_SnatchBookRuns;
            // The role stands in its city war's field.
            public bool m_InCityWarField;
            // The role stands in its country war's field.
            public bool m_InWarField;
        }

        /// <summary>Each request as it was decoded, on the connection's thread (for tests in the same process).</summary>
        public event Action<CSPKG> Received;

        private readonly TcpListener m_Listener;
        private readonly TextWriter m_Log;
        private readonly int[] m_StartPos;
        private readonly object m_Lock = new object();
        private readonly List<TcpClient> m_Clients = new List<TcpClient>();
        private readonly Dictionary<string, int> m_Players = new Dictionary<string, int>();
        private readonly Dictionary<int, List<RoleListBriefData>> m_Roles = new Dictionary<int, List<RoleListBriefData>>();
        private readonly List<ClientFamilyInfo> m_Families = new List<ClientFamilyInfo>();
        // The war on (its attacker, defender and start), none when null.
        private SimpleWarInfo m_War;
        // The city wars bid for, by their bet id: who attacks and who holds the city.
        private readonly Dictionary<ulong, CSForecastCityWar> m_CityWars = new Dictionary<ulong, CSForecastCityWar>();
        // The roles that have cancelled their transformation.
        private readonly HashSet<ulong> m_Untransformed = new HashSet<ulong>();
        // The PC account awards each role has claimed (role, award).
        private readonly HashSet<Tuple<ulong, byte>> m_PCAwardsClaimed = new HashSet<Tuple<ulong, byte>>();
        // The roles that have logged in; one logging in again is a returning role. The returning gifts each has claimed.
        private readonly HashSet<ulong> m_LoggedIn = new HashSet<ulong>();
        private readonly HashSet<Tuple<ulong, int>> m_ReturnGiftsClaimed = new HashSet<Tuple<ulong, int>>();
        private readonly List<Session> m_Sessions = new List<Session>();
        private ulong m_LastRoleID;
        // The country whose bid began the running emperor contest (0: none runs).
        private int m_EmperorAttacker;
        private readonly Random m_Random = new Random();

        /// <summary>
        /// startPos is where a new role stands: map static id, x and z (world units × 100).
        /// </summary>
        public Server(int port, int[] startPos, TextWriter log)
        {
            m_Listener = new TcpListener(IPAddress.Loopback, port);
            m_StartPos = startPos;
            m_Log = TextWriter.Synchronized(log);
        }

        public int Port
        {
            get { return ((IPEndPoint)m_Listener.LocalEndpoint).Port; }
        }

        /// <summary>
        /// Settings: port = first argument, else env GameServerPort, else DefaultPort; the new
        /// role's place = env GameServerStartPos "map,x,z", else "1,0,0". Ctrl-C stops it.
        /// </summary>
        public static void Main(string[] args)
        {
            string port = args.Length > 0 ? args[0] : Environment.GetEnvironmentVariable("GameServerPort");
            string startPos = Environment.GetEnvironmentVariable("GameServerStartPos");
            Server server = new Server(string.IsNullOrEmpty(port) ? DefaultPort : int.Parse(port),
                Array.ConvertAll((string.IsNullOrEmpty(startPos) ? "1,0,0" : startPos).Split(','), int.Parse), Console.Out);
            ManualResetEvent stop = new ManualResetEvent(false);
            Console.CancelKeyPress += (sender, e) => { e.Cancel = true; stop.Set(); };
            server.Start();
            Console.WriteLine("GameServer listening on tcp://127.0.0.1:" + server.Port);
            stop.WaitOne();
            server.Stop();
        }

        public void Start()
        {
            m_Listener.Start();
            Thread accept = new Thread(AcceptLoop);
            accept.IsBackground = true;
            accept.Start();
        }

        public void Stop()
        {
            m_Listener.Stop();
            lock (m_Lock)
            {
                foreach (TcpClient client in m_Clients)
                {
                    client.Close();
                }
                m_Clients.Clear();
            }
        }

        private void AcceptLoop()
        {
            try
            {
                while (true)
                {
                    TcpClient client = m_Listener.AcceptTcpClient();
                    client.NoDelay = true;
                    lock (m_Lock)
                    {
                        m_Clients.Add(client);
                    }
                    Thread reader = new Thread(() => Serve(client));
                    reader.IsBackground = true;
                    reader.Start();
                }
            }
            catch (SocketException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        private void Serve(TcpClient client)
        {
            Session session = new Session();
            try
            {
                NetworkStream stream = client.GetStream();
                session.m_Stream = stream;
                lock (m_Lock)
                {
                    m_Sessions.Add(session);
                }
                byte[] data = Apollo.ApolloConnector.ReadPacket(stream);
                session.m_Account = data == null ? null : System.Text.Encoding.UTF8.GetString(data);
                m_Log.WriteLine("account {0}", session.m_Account);
                while ((data = Apollo.ApolloConnector.ReadPacket(stream)) != null)
                {
                    CSPKG req = new CSPKG();
                    TdrReadBuf reader = new TdrReadBuf(ref data, data.Length);
                    TdrError.ErrorType ret = req.unpack(ref reader, 0);
                    m_Log.WriteLine("recv {0} {1} {2}{3}", req.stHead.dwCmdID, CmdName(req.stHead.dwCmdID), BodyType(req.stBody),
                        ret == TdrError.ErrorType.TDR_NO_ERROR ? "" : " decode error " + ret);
                    if (Received != null)
                    {
                        Received(req);
                    }
                    CSPKG rsp = ret == TdrError.ErrorType.TDR_NO_ERROR ? Answer(req, session) : null;
                    if (rsp != null)
                    {
                        Write(stream, rsp);
                        FollowUp(stream, rsp, session);
                    }
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
            client.Close();
            Leave(session);
            lock (m_Lock)
            {
                m_Clients.Remove(client);
                m_Sessions.Remove(session);
            }
        }

        /// <summary>
        /// What the server sends after some of its answers: a role entering is told its state, a taken task is done, a
        /// gather ends after its time, a new family holds its city, the start map shows its herb again, the first map
        /// loaded gets its drop and the hero's suites, a renamed hero is told its new name, the emperor contest a bid begins
        /// reaches every role and ends after its time, the book-snatching asked about begins, a steal of the pig fails.
        /// </summary>
        private void FollowUp(NetworkStream stream, CSPKG rsp, Session session)
        {
            switch ((EnmCmdID)rsp.stHead.dwCmdID)
            {
                case EnmCmdID.CS_RES_ROLE_LOGIN:
                    Leave(session);
                    session.m_MapID = rsp.stBody.stCSResRoleLogin.iMapStaticID;
                    Write(stream, ActorProp(session));
                    if (!m_Untransformed.Contains(session.m_Role.ullUID))
                    {
                        CSPKG transformed = Notify(EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR);
                        HeroAttr(transformed, session, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_TRANS_ID).iValue = Transformation;
                        Write(stream, transformed);
                    }
                    Write(stream, TaskInfo());
                    Write(stream, MemberGifts());
                    Write(stream, BonusConf());
                    // Notifications, built as replies to no request.
                    Write(stream, BenefitTabs());
                    Write(stream, BenefitAwards());
                    Write(stream, TreasureBag(Notify(EnmCmdID.CS_RES_OPEN_TJBD_EXCHANGE_TAG)));
                    Write(stream, LevelSeal());
                    Write(stream, Notify(EnmCmdID.CS_SEAL_NOTIFY_FIRST_SEAL_BATTON));
                    Write(stream, StatuaryWish());
                    Write(stream, BagSlots());
                    Write(stream, BagItems());
                    Write(stream, BankSlots());
                    Write(stream, Rides());
                    Write(stream, FamilyCupStatus());
                    Write(stream, SgzCityStatus());
                    Write(stream, BeginnerSignin());
                    Write(stream, GatherObjectsInSight());
                    lock (m_Lock)
                    {
                        Write(stream, RankDesc(Notify(EnmCmdID.CS_RES_GET_RANK_DESC), session));
                        Relations(stream, session);
                    }
                    Write(stream, BonusNum(session));
                    if (session.m_Returning)
                    {
                        // A returning role's events (8441): the daily gifts.
                        CSPKG events = Notify(EnmCmdID.CS_NOTIFY_BACKFLOW_ACT_INFO);
                        ReturnGifts(events.stBody.stCSNotifyBackflowActInfo, session);
                        Write(stream, events);
                    }
                    break;
                case EnmCmdID.CS_RES_GET_BACKFLOW_ACT_AWARD:
                    // The daily gifts again (14303), the one claimed now claimed.
                    if (rsp.stBody.stCSResGetBackflowActAward.iResult != 0)
                    {
                        break;
                    }
                    CSPKG gifts = Notify(EnmCmdID.CS_NOTIFY_BACKFLOW_ACT_INFO_UPDATE);
                    gifts.stBody.stCSNotifyBackflowActInfoUpdate.bActNo = (byte)EnmBackflowActNo.ENM_BACKFLOW_ACT_DAILY_AWARD;
                    ReturnGifts(gifts.stBody.stCSNotifyBackflowActInfoUpdate.stActInfo, session);
                    gifts.stBody.stCSNotifyBackflowActInfoUpdate.stActAttr = gifts.stBody.stCSNotifyBackflowActInfoUpdate.stActInfo.astActList[0];
                    Write(stream, gifts);
                    break;
                case EnmCmdID.CS_CMD_RES_ACCEPT_TASK:
                    // The tasks are talk tasks: taken, each is done and waits to be handed in.
                    Write(stream, TaskDone(rsp.stBody.stCSResponseAcceptTask.stTaskInfo.iTaskID));
                    break;
                case EnmCmdID.CS_CMD_RES_COMMIT_TASK:
                    // A handed-in task's exp raises the role a level: the hero's new level (1034).
                    CSPKG levelUp = Notify(EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR);
                    HeroAttr(levelUp, session, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL).iValue = ++session.m_Role.iLevel;
                    Write(stream, levelUp);
                    break;
                case EnmCmdID.CS_CMD_NOTIFY_GATHER_OBJ:
                    // The gather ends after its time: gathered, the herb goes.
                    CSPKG finished = Notify(EnmCmdID.CS_CMD_NOTIFY_FINISHED_GATHER_OBJ);
                    finished.stBody.stCSNotifyFinishedGatherObj.m_unPlayerID = rsp.stBody.stCSNotifyPlayerGatherObj.m_unPlayerID;
                    if (rsp.stBody.stCSNotifyPlayerGatherObj.m_unGatherObjID == PigID)
                    {
                        // The stand-in's calendar holds no steal-pig event whose pig a role could carry off: the steal
                        // fails at the gather's end, told in the steal-fail dialog (2902), and the pig stays.
                        finished.stBody.stCSNotifyFinishedGatherObj.m_shResult = 1;
                        CSPKG failed = Notify(EnmCmdID.CS_NOTIFY_CLIENT_DIALOG);
                        failed.stBody.stCSNotifyClientDialog.iDialogType = (int)ENMDialogType.ENM_DIALOG_TYPE_STEAL_FAIL;
                        failed.stBody.stCSNotifyClientDialog.szNoticeContent = StringUtility.StringToUTF8Bytes("The pig got away");
                        System.Threading.Tasks.Task.Delay((int)GatherMilliseconds).ContinueWith(delay => WriteIfOpen(stream, finished, failed));
                        break;
                    }
                    CSPKG gone = Notify(EnmCmdID.CS_CMD_NOTIFY_GATHER_OBJ_DIE);
                    gone.stBody.stCSNotifyGatherObjDie.m_unGatherObjID = rsp.stBody.stCSNotifyPlayerGatherObj.m_unGatherObjID;
                    System.Threading.Tasks.Task.Delay((int)GatherMilliseconds).ContinueWith(delay => WriteIfOpen(stream, finished, gone));
                    break;
                case EnmCmdID.CS_RES_CHG_ROLE_NAME:
                    // The hero's new name (1034).
                    CSPKG renamed = Notify(EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR);
                    HeroAttr(renamed, session, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME).sValue =
                        StringUtility.StringToUTF8Bytes(StringUtility.UTF8BytesToString(ref session.m_Role.szRolename));
                    Write(stream, renamed);
                    break;
                case EnmCmdID.CS_RES_GET_XGAME_BENEFIT_AWARD:
                    // The PC account awards again, the one claimed now claimed.
                    Write(stream, PCAwards(Notify(EnmCmdID.CS_RES_GET_XGAME_BENEFIT_STAT), session));
                    break;
                case EnmCmdID.CS_RES_LAUNCH_WAR:
                    if (rsp.stBody.stCSResLaunchWar.iResult == 0)
                    {
                        // The war begins; after WarSeconds it ends, the defender holding.
                        TellWar(1);
                        System.Threading.Tasks.Task.Delay(WarSeconds * 1000).ContinueWith(delay => TellWar(2));
                    }
                    break;
                case EnmCmdID.CS_NOTIFY_JOIN_FAMILY:
                    Write(stream, HeldCity(session, rsp.stBody.stCSNotifyJoinFamily.stFamilyInfo));
                    Write(stream, FundShareDue());
                    break;
                case EnmCmdID.CS_FORECAST_CITY_WAR:
                    CityWar(stream, rsp.stBody.stCSForecastCityWar, session);
                    break;
                case EnmCmdID.CS_NOTIFY_CHANGE_MAP:
                    Leave(session);
                    session.m_MapID = (int)rsp.stBody.stCSNotifyChangeMap.dwMapStaticID;
                    if (rsp.stBody.stCSNotifyChangeMap.dwMapStaticID == m_StartPos[0])
                    {
                        // Back on the start map from rest: the herb and the pig are in sight again.
                        Write(stream, GatherObjectsInSight());
                    }
                    break;
                case EnmCmdID.CS_RES_GET_DUOSHU_COUNTRY_INFO:
                    // The stand-in's calendar: the book-snatching the role asks about begins at once (asked again, anew):
                    // the monks' blood (6720) now and again, its end (6722) after SnatchBookSeconds.
                    int run = ++session.m_SnatchBookRuns;
                    CSPKG blood = Notify(EnmCmdID.CS_NOTIFY_DUOSHU_DATA);
                    blood.stBody.stCSNotifyDuoShuData.bCountryID = session.m_Role.bCountryID;
                    blood.stBody.stCSNotifyDuoShuData.iGaoSengCnt = blood.stBody.stCSNotifyDuoShuData.aiHpPoint.Length;
                    for (int i = 0; i < blood.stBody.stCSNotifyDuoShuData.iGaoSengCnt; i++)
                    {
                        blood.stBody.stCSNotifyDuoShuData.aiHpPoint[i] = FullMonkBlood;
                    }
                    Write(stream, blood);
                    CSPKG over = Notify(EnmCmdID.CS_NOTIFY_DUOSHU_OVER);
                    System.Threading.Tasks.Task.Delay(SnatchBookBloodMilliseconds).ContinueWith(delay =>
                    {
                        if (session.m_SnatchBookRuns == run)
                        {
                            WriteIfOpen(stream, blood);
                        }
                    });
                    System.Threading.Tasks.Task.Delay(SnatchBookSeconds * 1000).ContinueWith(delay =>
                    {
                        if (session.m_SnatchBookRuns == run)
                        {
                            WriteIfOpen(stream, over);
                        }
                    });
                    break;
                case EnmCmdID.CS_RSP_SEND_BONUS:
                case EnmCmdID.CS_RSP_OPEN_BONUS:
                    // The envelopes the role has yet to open, now.
                    Write(stream, BonusNum(session));
                    break;
                case EnmCmdID.CS_NOTIFY_EMPEROR_STATUS:
                    // The contest's start reaches the other roles in the world too; after EmperorContestSeconds it ends, the
                    // bidding country winning against the neutral city, the bidder crowned, and every role is told.
                    CSPKG ended;
                    lock (m_Lock)
                    {
                        ended = EmperorStatus(EnmEmpStatus.ENM_EMP_STATUS_END);
                        m_Sessions.FindAll(other => other != session && other.m_Role != null).ForEach(other => WriteIfOpen(other.m_Stream, rsp));
                    }
                    ended.stBody.stCSNotifyEmperorStatus.iWinCountryID = ended.stBody.stCSNotifyEmperorStatus.iAttackCountryID;
                    ended.stBody.stCSNotifyEmperorStatus.bEmperorWin = 1;
                    ended.stBody.stCSNotifyEmperorStatus.szEmperorName = session.m_Role.szRolename;
                    ended.stBody.stCSNotifyEmperorStatus.iBattleLastTime = EmperorContestSeconds;
                    System.Threading.Tasks.Task.Delay(EmperorContestSeconds * 1000).ContinueWith(delay =>
                    {
                        lock (m_Lock)
                        {
                            m_EmperorAttacker = 0;
                            m_Sessions.FindAll(other => other.m_Role != null).ForEach(other => WriteIfOpen(other.m_Stream, ended));
                        }
                    });
                    break;
                case EnmCmdID.CS_RES_FIN_CHANGE_MAP:
                    Appear(session);
                    if (session.m_InWarField)
                    {
                        Write(stream, WarBattle());
                    }
                    if (!session.m_Dropped)
                    {
                        // The first map the role has loaded, where it entered: one drop for it beside it; the hero, now on
                        // the map, is told its suites.
                        session.m_Dropped = true;
                        Write(stream, Drop(session));
                        Write(stream, EquipSuites());
                    }
                    break;
            }
        }

        private CSPKG Answer(CSPKG req, Session session)
        {
            lock (m_Lock)
            {
                CSPKG rsp;
                switch ((EnmCmdID)req.stHead.dwCmdID)
                {
                    case EnmCmdID.CS_REQ_ACCOUNT_INFO:
                        rsp = Reply(req, EnmCmdID.CS_RSP_ACCOUNT_INFO);
                        // The directory list itself is the client's TdirServers setting; this names the
                        // address it was reached at.
                        rsp.stBody.stCSRspAccountInfo.szTdir = StringUtility.StringToUTF8Bytes("tcp://127.0.0.1:" + Port);
                        rsp.stBody.stCSRspAccountInfo.szTversion = StringUtility.StringToUTF8Bytes(string.Empty);
                        return rsp;
                    case EnmCmdID.CS_REQ_ACC_LOGIN:
                        if (!m_Players.TryGetValue(session.m_Account, out session.m_PlayerID))
                        {
                            session.m_PlayerID = m_Players.Count + 1;
                            m_Players[session.m_Account] = session.m_PlayerID;
                            m_Roles[session.m_PlayerID] = new List<RoleListBriefData>();
                        }
                        rsp = Reply(req, EnmCmdID.CS_RES_ACC_LOGIN);
                        rsp.stBody.stCSResAccLogin.iPlayerID = session.m_PlayerID;
                        rsp.stBody.stCSResAccLogin.bTotalCountryNum = MACROS_COMM_MACRO.MAX_COUNTRY_NUM;
                        rsp.stBody.stCSResAccLogin.bSelectCountryID = (byte)ENMCountryID.ENM_CID_1;
                        rsp.stBody.stCSResAccLogin.iPayZoneID = ZoneID;
                        return rsp;
                    case EnmCmdID.CS_REQ_GET_ROLE_LIST:
                        rsp = Reply(req, EnmCmdID.CS_RES_GET_ROLE_LIST);
                        List<RoleListBriefData> roles = Roles(session);
                        rsp.stBody.stCSResGetRoleList.iRoleCount = roles.Count;
                        roles.CopyTo(rsp.stBody.stCSResGetRoleList.astRoleList);
                        return rsp;
                    case EnmCmdID.CS_REQ_CREATE_ROLE:
                        rsp = Reply(req, EnmCmdID.CS_RES_CREATE_ROLE);
                        CSReqCreateRole create = req.stBody.stCSReqCreateRole;
                        if (session.m_PlayerID == 0 || Roles(session).Count >= MACROS_COMM_MACRO.MAX_ROLE_NUM_ONE_ACCOUNT)
                        {
                            rsp.stBody.stCSResCreateRole.bResult = 1;
                            return rsp;
                        }
                        RoleListBriefData role = new RoleListBriefData();
                        role.ullUID = ++m_LastRoleID;
                        role.szRolename = create.szRoleName;
                        role.bGender = create.bGender;
                        role.bCountryID = create.bCountryID;
                        role.iCharacterType = create.iCharacterType;
                        role.iLevel = 1;
                        role.iServerID = ZoneID;
                        Roles(session).Add(role);
                        m_Log.WriteLine("role {0} '{1}' created for player {2}", role.ullUID, StringUtility.UTF8BytesToString(ref role.szRolename), session.m_PlayerID);
                        return rsp;
                    case EnmCmdID.CS_REQ_DELETE_ROLE:
                        rsp = Reply(req, EnmCmdID.CS_RES_DELETE_ROLE);
                        rsp.stBody.stCSResDeleteRole.ullRoleID = req.stBody.stCSReqDeleteRole.ullRoleID;
                        // 0 when the role was one of this player's and is gone.
                        rsp.stBody.stCSResDeleteRole.iResult = Roles(session).RemoveAll(r => r.ullUID == req.stBody.stCSReqDeleteRole.ullRoleID) == 1 ? 0 : 1;
                        m_Log.WriteLine("role {0} deleted: {1}", req.stBody.stCSReqDeleteRole.ullRoleID, rsp.stBody.stCSResDeleteRole.iResult == 0);
                        return rsp;
                    case EnmCmdID.CS_REQ_ROLE_LOGIN:
                        role = Roles(session).Find(r => r.ullUID == req.stBody.stCSReqRoleLogin.ullRoleID);
                        if (role == null)
                        {
                            m_Log.WriteLine("role {0} is not one of this player's", req.stBody.stCSReqRoleLogin.ullRoleID);
                            return null;
                        }
                        rsp = Reply(req, EnmCmdID.CS_RES_ROLE_LOGIN);
                        // Nothing moves a role here, so it is still where new roles start.
                        rsp.stBody.stCSResRoleLogin.iMapStaticID = m_StartPos[0];
                        rsp.stBody.stCSResRoleLogin.stMapPos.x = m_StartPos[1];
                        rsp.stBody.stCSResRoleLogin.stMapPos.z = m_StartPos[2];
                        rsp.stBody.stCSResRoleLogin.iCurrCountryID = role.bCountryID;
                        rsp.stBody.stCSResRoleLogin.dwPWorldID = 0;
                        session.m_Role = role;
                        session.m_Returning = !m_LoggedIn.Add(role.ullUID);
                        return rsp;
                    case EnmCmdID.CS_REQ_GET_RANDOM_NAME:
                        rsp = Reply(req, EnmCmdID.CS_RES_GET_RANDOM_NAME);
                        CSResGetRandomName names = rsp.stBody.stCSResGetRandomName;
                        byte gender = req.stBody.stCSReqGetRandomName.bGender;
                        // Gender 0 asks for both lists.
                        names.iMaleNameCnt = gender == (byte)ENMGender.ENM_GENDER_FEMALE ? 0 : names.aszMaleList.Length;
                        names.iFemaleNameCnt = gender == (byte)ENMGender.ENM_GENDER_MALE ? 0 : names.aszFemaleList.Length;
                        for (int i = 0; i < names.iMaleNameCnt; i++)
                        {
                            names.aszMaleList[i] = StringUtility.StringToUTF8Bytes(RandomName(ms_MaleGivenNames));
                        }
                        for (int i = 0; i < names.iFemaleNameCnt; i++)
                        {
                            names.aszFemaleList[i] = StringUtility.StringToUTF8Bytes(RandomName(ms_FemaleGivenNames));
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_CHG_ROLE_NAME:
                        // The role takes the name asked, in the role list too; the answer has no fields, the new name follows it.
                        session.m_Role.szRolename = req.stBody.stCSReqChgRoleName.szRoleName;
                        m_Log.WriteLine("role {0} renamed '{1}'", session.m_Role.ullUID, StringUtility.UTF8BytesToString(ref session.m_Role.szRolename));
                        return Reply(req, EnmCmdID.CS_RES_CHG_ROLE_NAME);
                    case EnmCmdID.CS_REQ_BOSS_REFRESH_INFO:
                        rsp = Reply(req, EnmCmdID.CS_RES_BOSS_REFRESH_INFO);
                        CSResBossRefreshInfo bosses = rsp.stBody.stCSResBossRefreshInfo;
                        foreach (int[] entry in ms_WorldBosses)
                        {
                            CSBossRefreshInfo boss = bosses.m_stBossRefreshInfo[bosses.m_iCount++];
                            boss.m_bIsWorldBoss = 1;
                            boss.m_bCountryID = (byte)ENMCountryID.ENM_CID_1;
                            boss.m_iMapStaticID = 1;
                            boss.m_nPosition.x = entry[1];
                            boss.m_nPosition.z = entry[2];
                            boss.m_dwNpcNO = (uint)entry[0];
                            boss.m_dwRemainBloodPercent = 100;
                        }
                        return rsp;
                    case EnmCmdID.CS_CMD_REQ_ACCEPT_TASK:
                        // Every task may be taken: it is in progress from now on.
                        rsp = Reply(req, EnmCmdID.CS_CMD_RES_ACCEPT_TASK);
                        rsp.stBody.stCSResponseAcceptTask.stTaskInfo.iTaskID = req.stBody.stCSRequestAcceptTask.iTaskID;
                        rsp.stBody.stCSResponseAcceptTask.stTaskInfo.bStatus = (byte)enmTaskStatus.TASK_STATUS_ACCEPTED;
                        return rsp;
                    case EnmCmdID.CS_REQ_PLAY_STORY:
                        // A story starts when the role asks: the notice that it starts (its end is only logged).
                        if (req.stBody.stCSReqPlayStory.bPlayState != (byte)enmPlayState.START)
                        {
                            return null;
                        }
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_PLAY_STORY);
                        rsp.stBody.stCSNotifyPlayStory.bPlayState = (byte)enmPlayState.START;
                        rsp.stBody.stCSNotifyPlayStory.iStoryID = req.stBody.stCSReqPlayStory.iStoryID;
                        return rsp;
                    case EnmCmdID.CS_CMD_REQ_COMMIT_TASK:
                        // A done task is handed in.
                        rsp = Reply(req, EnmCmdID.CS_CMD_RES_COMMIT_TASK);
                        rsp.stBody.stCSResponseCommitTask.iTaskID = req.stBody.stCSRequestCommitTask.iTaskID;
                        return rsp;
                    case EnmCmdID.CS_CMD_REQ_GATHER_OBJ:
                        // The hero gathers the object for GatherMilliseconds.
                        rsp = Reply(req, EnmCmdID.CS_CMD_NOTIFY_GATHER_OBJ);
                        rsp.stBody.stCSNotifyPlayerGatherObj.m_unPlayerID = req.stBody.stCSReqGatherObj.m_unPlayerID;
                        rsp.stBody.stCSNotifyPlayerGatherObj.m_unGatherObjID = req.stBody.stCSReqGatherObj.m_unGatherObjID;
                        rsp.stBody.stCSNotifyPlayerGatherObj.m_unGatherTimeMs = GatherMilliseconds;
                        return rsp;
                    case EnmCmdID.CS_CMD_REQ_GET_ZHOUYOU_TASK:
                        // The week's travel task: the first step, task WeeklyTravelTask.
                        rsp = Reply(req, EnmCmdID.CS_CMD_NOTIFY_ZHOUYOU_TASK);
                        rsp.stBody.stCSNotifyGetZhouYouTask.iTaskID = WeeklyTravelTask;
                        rsp.stBody.stCSNotifyGetZhouYouTask.bCurrStep = 1;
                        return rsp;
                    case EnmCmdID.CS_CMD_REQ_GET_HUANGBANG_TASK:
                        // The board's first task of the day, white.
                        rsp = Reply(req, EnmCmdID.CS_CMD_RES_GET_HUANGBANG_TASK);
                        rsp.stBody.stCSResGetHuangBangTask.iTaskID = BoardTask;
                        rsp.stBody.stCSResGetHuangBangTask.bColor = (byte)ENMTaskColor.ENM_TASK_COLOR_WHITE;
                        rsp.stBody.stCSResGetHuangBangTask.bCurrStep = 1;
                        return rsp;
                    case EnmCmdID.CS_CARRY_REQ_GET_COUNTRY_CARRY_INFO:
                        // The convoy is open to every role, none of today's runs done (the applying is only logged).
                        rsp = Reply(req, EnmCmdID.CS_CARRY_RES_GET_COUNTRY_CARRY_INFO);
                        rsp.stBody.stCSResGetCountryCarryInfo.bCanJoin = 1;
                        rsp.stBody.stCSResGetCountryCarryInfo.iMaxApplyNumOneday = ConvoyRunsADay;
                        rsp.stBody.stCSResGetCountryCarryInfo.dwFeeSilver = ConvoyFeeSilver;
                        return rsp;
                    case EnmCmdID.CS_REQ_GET_DUOSHU_COUNTRY_INFO:
                        // The book-snatching raids the role's country's temple from now (the calendar's follow-up begins
                        // it) for SnatchBookSeconds; the times are the day's, as the client reads them.
                        if (session.m_Role == null)
                        {
                            return null;
                        }
                        rsp = Reply(req, EnmCmdID.CS_RES_GET_DUOSHU_COUNTRY_INFO);
                        DateTime start = DateTime.Now;
                        rsp.stBody.stResGetDuoShuCountryInfo.szStartTime = StringUtility.StringToUTF8Bytes(start.ToString("HH:mm:ss"));
                        rsp.stBody.stResGetDuoShuCountryInfo.szEndTime = StringUtility.StringToUTF8Bytes(start.AddSeconds(SnatchBookSeconds).ToString("HH:mm:ss"));
                        rsp.stBody.stResGetDuoShuCountryInfo.bCountryNum = 1;
                        rsp.stBody.stResGetDuoShuCountryInfo.astCountryID[0] = session.m_Role.bCountryID;
                        return rsp;
                    case EnmCmdID.CS_REQ_SPEAK:
                        // The only listener on the channel is the speaker: the speech comes back to it.
                        if (session.m_Role == null)
                        {
                            return null;
                        }
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_SPEAK);
                        CSReqSpeak speak = req.stBody.stCSReqSpeak;
                        CSNotifySpeak heard = rsp.stBody.stCSNotifySpeak;
                        heard.dwType = speak.dwType;
                        heard.dwColor = speak.dwColor;
                        heard.szContent = speak.szContent;
                        heard.szTargetName = speak.szTargetName;
                        heard.ullTargetRoleID = speak.ullTargetRoleID;
                        heard.ullSpeakerRoleID = session.m_Role.ullUID;
                        heard.szSpeakerRoleName = session.m_Role.szRolename;
                        heard.bSpeakerCountryID = session.m_Role.bCountryID;
                        heard.bSpeakerGender = session.m_Role.bGender;
                        return rsp;
                    case EnmCmdID.CS_REQ_SEND_BONUS:
                        // The lucky money is sent (result 0) and kept for the roles of the sender's country to open.
                        KeepBonus(req.stBody.stCSReqSendBonus, session);
                        return Reply(req, EnmCmdID.CS_RSP_SEND_BONUS);
                    case EnmCmdID.CS_REQ_CREATE_FAMILY:
                        if (session.m_Role == null)
                        {
                            return null;
                        }
                        // The new family has the role as its master and only member; the role joins it.
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_JOIN_FAMILY);
                        ClientFamilyInfo family = rsp.stBody.stCSNotifyJoinFamily.stFamilyInfo;
                        family.ullFamilyGID = (ulong)m_Families.Count + 1;
                        family.szName = req.stBody.stCSReqCreateFamily.szFamilyName;
                        family.bLevel = req.stBody.stCSReqCreateFamily.bLevel;
                        family.ullMasterRoleID = session.m_Role.ullUID;
                        family.szMasterRoleName = session.m_Role.szRolename;
                        family.stSelfData.ullRoleID = session.m_Role.ullUID;
                        family.stSelfData.szRoleName = session.m_Role.szRolename;
                        family.stSelfData.bOnlineStat = (byte)ENMOnlineStat.ENM_ONLINE_STAT_ONLINE;
                        family.stSelfData.iLevel = session.m_Role.iLevel;
                        family.stSelfData.bGender = session.m_Role.bGender;
                        family.stSelfData.bOfficialPos = (byte)ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER;
                        family.stFamilyMemberList.astMemberList[family.stFamilyMemberList.wMemberNum++] = family.stSelfData;
                        // Nobody else plays here: the new family ranked first yesterday, its rank award is due, and it holds
                        // its country's city on the map where new roles start.
                        family.bRankAward = (byte)EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD;
                        family.iOccupyMapID = m_StartPos[0];
                        // Its fund covers the least bid for a city (CityWarBidUI's, 10 units of 10000 silver).
                        family.iFamilyFund = FamilyFund;
                        m_Families.Add(family);
                        m_Log.WriteLine("family {0} '{1}' created by role {2}", family.ullFamilyGID, StringUtility.UTF8BytesToString(ref family.szName), session.m_Role.ullUID);
                        return rsp;
                    case EnmCmdID.CS_REQ_FAMILY_RANK_AWARD:
                        // The award is claimed.
                        return FamilyAward(Reply(req, EnmCmdID.CS_NOTIFY_FAMILY_INFO_UPDATE),
                            ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_RANK_AWARD, EnmFamilyActAwardStat.ENM_FAMILY_ACT_GET_AWARD);
                    case EnmCmdID.CS_REQ_GET_FAMILY_LIST:
                        rsp = Reply(req, EnmCmdID.CS_RES_GET_FAMILY_LIST);
                        CSResGetFamilyList list = rsp.stBody.stCSResGetFamilyList;
                        list.bPageNO = req.stBody.stCSReqGetFamilyList.bPageNO;
                        // The families kept, a page of them at a time.
                        for (int i = list.bPageNO * list.astFamilyList.Length; i < m_Families.Count && list.bListCnt < list.astFamilyList.Length; i++)
                        {
                            net.FamilyBriefInfo brief = list.astFamilyList[list.bListCnt++];
                            brief.ullFamilyGID = m_Families[i].ullFamilyGID;
                            brief.szFamilyName = m_Families[i].szName;
                            brief.bLevel = m_Families[i].bLevel;
                            brief.szMasterRoleName = m_Families[i].szMasterRoleName;
                            brief.ullMasterRoleID = m_Families[i].ullMasterRoleID;
                            brief.bRecruitStat = m_Families[i].bRecruitStat;
                            brief.shMemberNum = (short)m_Families[i].stFamilyMemberList.wMemberNum;
                            brief.shTotalMemberNum = MACROS_COMM_MACRO.MAX_FAMILY_MEMBER_NUM;
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_LEAVE_FAMILY:
                        if (session.m_Role == null)
                        {
                            return null;
                        }
                        // The role leaves the families it is in; each goes on, listed, with the members left.
                        foreach (ClientFamilyInfo left in m_Families)
                        {
                            FamilyMemberList members = left.stFamilyMemberList;
                            int at = Array.FindIndex(members.astMemberList, 0, members.wMemberNum, m => m.ullRoleID == session.m_Role.ullUID);
                            if (at >= 0)
                            {
                                members.astMemberList[at] = members.astMemberList[--members.wMemberNum];
                                members.astMemberList[members.wMemberNum] = new ClientFamilyMemberDetail();
                            }
                        }
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_LEAVE_FAMILY);
                        rsp.stBody.stCSNotifyLeaveFamily.bReason = (byte)ENMLeaveFamilyReason.ENM_LEAVE_FAMILY_REASION_SELF;
                        return rsp;
                    case EnmCmdID.CS_REQ_GET_CUT_FLAG_MAP_INFO:
                        rsp = Reply(req, EnmCmdID.CS_RSP_GET_CUT_FLAG_MAP_INFO);
                        CSRspGetCutFlagMapInfo flags = rsp.stBody.stCSRspGetCutFlagMapInfo;
                        // Each country's city on the one map here, where new roles start, has its flag up for any family to apply to cut.
                        for (int country = 1; country <= MACROS_COMM_MACRO.MAX_COUNTRY_NUM; country++)
                        {
                            flags.astInfo[flags.wInfoNum].bCountryID = (byte)country;
                            flags.astInfo[flags.wInfoNum].bStat = (byte)EnmCutFlagMapStat.ENM_CUT_FLAG_CAN_APPLY;
                            flags.astInfo[flags.wInfoNum++].iMapID = m_StartPos[0];
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_GET_FAMILY_RESEARCHED_SKILL:
                        // The families kept here research no skill.
                        return Reply(req, EnmCmdID.CS_NOTIFY_FAMILY_RESEARCHED_SKILL_LIST);
                    case EnmCmdID.CS_REQ_PWORLD_CNT_INFO:
                        // No dungeon has been challenged today; the boss challenge allows three a day.
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_PWORLD_CNT_INFO);
                        rsp.stBody.stCSNotifyPWorldCntInfo.stSpecialPWorldCntData.iFamousPWorldMaxCnt = 3;
                        return rsp;
                    case EnmCmdID.CS_REQ_CLIMB_TOWER_PWORLD_INFO:
                        // No floor of the tower has been climbed.
                        return Reply(req, EnmCmdID.CS_NOTIFY_CLIMB_TOWER_PWORLD_INFO);
                    case EnmCmdID.CS_REQ_FAMOUS_PWORLD_INFO:
                        // No boss drawn yet today: the client asks for one.
                        return Reply(req, EnmCmdID.CS_NOTIFY_FAMOUS_PWORLD_INFO);
                    case EnmCmdID.CS_REQ_CHOOSE_FAMOUS_PWORLD:
                        rsp = Reply(req, EnmCmdID.CS_RES_CHOOSE_FAMOUS_PWORLD);
                        rsp.stBody.stCSResChooseFamousPWorld.dwPWorldID = FamousPWorldID;
                        return rsp;
                    case EnmCmdID.CS_REQ_FIN_CHANGE_MAP:
                        return Reply(req, EnmCmdID.CS_RES_FIN_CHANGE_MAP);
                    case EnmCmdID.CS_REQ_ENTER_REST_MODE:
                    case EnmCmdID.CS_REQ_EXIT_REST_MODE:
                        // The role rests on the client's rest map, and leaves it for the start map; where it stands
                        // is not kept, so both are at the start position.
                        if (session.m_Role == null)
                        {
                            return null;
                        }
                        return MovedToStart(Reply(req, EnmCmdID.CS_NOTIFY_CHANGE_MAP),
                            (uint)((EnmCmdID)req.stHead.dwCmdID == EnmCmdID.CS_REQ_ENTER_REST_MODE ? RestModSys.m_iRestMapID : m_StartPos[0]), session.m_Role.bCountryID);
                    case EnmCmdID.CS_COUNTRY_REQ_GET_COUNTRY_INFO:
                        return Country(req, session);
                    case EnmCmdID.CS_REQ_WAR_COUNTRY_STATE:
                        // With no war on every country may be attacked (0); with one on, to the asker's country its
                        // enemy shows the war declared (2) and the others that the country has one (5), and to
                        // another country the war's two sides show that they are at war (3).
                        rsp = Reply(req, EnmCmdID.CS_RES_WAR_COUNTRY_STATE);
                        CSResWarCountryState state = rsp.stBody.stCSResWarCountryState;
                        for (state.bCountryNum = 0; state.bCountryNum < MACROS_COMM_MACRO.MAX_COUNTRY_NUM; state.bCountryNum++)
                        {
                            WarCountryState countryState = state.astWarCountryState[state.bCountryNum];
                            countryState.bCountryID = (byte)(state.bCountryNum + 1);
                            if (m_War != null && session.m_Role != null)
                            {
                                bool atWar = InWar(session.m_Role.bCountryID);
                                countryState.bCountryState = (byte)(InWar(countryState.bCountryID) ? (atWar ? 2 : 3) : (atWar ? 5 : 0));
                                countryState.iParamTime = m_War.iStartTime;
                                countryState.iAttackCountry = m_War.bAttack;
                                countryState.iDefenceCountry = m_War.bDefence;
                            }
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_LAUNCH_WAR:
                        // The stand-in's calendar: the declared war begins at once (FollowUp tells the roles); a war
                        // on leaves no room for a second.
                        rsp = Reply(req, EnmCmdID.CS_RES_LAUNCH_WAR);
                        if (session.m_Role == null || m_War != null)
                        {
                            rsp.stBody.stCSResLaunchWar.iResult = 1;
                            return rsp;
                        }
                        m_War = new SimpleWarInfo();
                        m_War.bAttack = (sbyte)session.m_Role.bCountryID;
                        m_War.bDefence = (sbyte)req.stBody.stCSReqLaunchWar.bTargetCountry;
                        m_War.iStartTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
                        return rsp;
                    case EnmCmdID.CS_REQ_ENTER_WAR_BATTLE_FIELD:
                        // A role of a country at war enters its field, at the start position (its battle follows once
                        // the role has loaded it, FollowUp); another role, or one in the field, stays.
                        if (session.m_Role == null || !InWar(session.m_Role.bCountryID) || session.m_InWarField)
                        {
                            return null;
                        }
                        session.m_InWarField = true;
                        return MovedToStart(Reply(req, EnmCmdID.CS_NOTIFY_CHANGE_MAP), (uint)m_StartPos[0], m_War.bDefence, WarFieldDungeonID);
                    case EnmCmdID.CS_REQ_NANMAN_INFO:
                        // No savage assault is on: the next begins a day from now.
                        rsp = Reply(req, EnmCmdID.CS_RES_NANMAN_INFO);
                        rsp.stBody.stCSResNanmanInfo.NanManStat = (byte)EnmNanmanStat.ENM_NANMAN_STAT_CLOSE;
                        rsp.stBody.stCSResNanmanInfo.NanmanInfo.NanmanInfoClose = new NanmanInfoClose();
                        rsp.stBody.stCSResNanmanInfo.NanmanInfo.NanmanInfoClose.NextNanmanStartTime = (int)DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeSeconds();
                        return rsp;
                    case EnmCmdID.CS_REQ_CMP_TIME:
                        rsp = Reply(req, EnmCmdID.CS_RES_CMP_TIME);
                        DateTimeOffset now = DateTimeOffset.UtcNow;
                        rsp.stBody.stCSResCmpTime.m_dwSecSvr = (uint)now.ToUnixTimeSeconds();
                        rsp.stBody.stCSResCmpTime.m_dwMicroSecSvr = (uint)now.Millisecond;
                        rsp.stBody.stCSResCmpTime.m_dwSec = req.stBody.stCSReqCmpTime.m_dwSec;
                        rsp.stBody.stCSResCmpTime.m_dwMicroSec = req.stBody.stCSReqCmpTime.m_dwMicroSec;
                        return rsp;
                    case EnmCmdID.CS_REQ_OPEN_MALL:
                        rsp = Reply(req, EnmCmdID.CS_RES_OPEN_MALL);
                        rsp.stBody.stCSResOpenMall.iTabCnt = 2;
                        ShopPage(rsp.stBody.stCSResOpenMall.astTabItemArr[0], MallTab, ms_MallGoods);
                        ShopPage(rsp.stBody.stCSResOpenMall.astTabItemArr[1], FashionTab, ms_FashionGoods);
                        return rsp;
                    case EnmCmdID.CS_REQ_OPEN_SHOP:
                        rsp = Reply(req, EnmCmdID.CS_RES_OPEN_SHOP);
                        rsp.stBody.stCSResOpenShop.iTabCnt = 1;
                        ShopPage(rsp.stBody.stCSResOpenShop.astTabItemArr[0], SmallShopTab, ms_SmallShopGoods);
                        return rsp;
                    case EnmCmdID.CS_REQ_LEVEL_LAG_AWARD_DATA:
                        // The level push gifts of activities 1 and 2 (the push table's): the first to be had.
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_LEVEL_LAG_AWARD_DATA);
                        CSNotifyLevelLagAwardData award = rsp.stBody.stCSNotifyLevelLagAwardData;
                        award.bIsDuringAct = 1;
                        award.iAwardCnt = 2;
                        for (int i = 0; i < award.iAwardCnt; i++)
                        {
                            award.astAwardNode[i].iActID = i + 1;
                            award.astAwardNode[i].bStatus = (byte)(i == 0 ? EnmAwardStatus.ENM_AWARD_STATUS_REACH : EnmAwardStatus.ENM_AWARD_STATUS_NONE);
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_RECEIVE_LEVEL_LAG_AWARD:
                        // The first gift was the only one to be had: a claim ends the push.
                        return Reply(req, EnmCmdID.CS_NOTIFY_LEVEL_LAG_AWARD_DATA);
                    case EnmCmdID.CS_REQ_GET_GUIDE_RECORD:
                        // The guide groups the role has finished: none, a new role's.
                        return Reply(req, EnmCmdID.CS_RES_GET_GUIDE_RECORD);
                    case EnmCmdID.CS_REQ_BUY_EXP_ICON:
                        rsp = Reply(req, EnmCmdID.CS_RES_BUY_EXP_ICON);
                        rsp.stBody.stCSResBuyExpIcon.bIsVisable = 1;
                        return rsp;
                    case EnmCmdID.CS_REQ_BUY_EXP_GET_DATA:
                        // Buying experience: the free, silver and gold tasks, not yet started, once a day each.
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_BUY_EXP_DATA);
                        CSNotifyBuyExpData exp = rsp.stBody.stCSNotifyBuyExpData;
                        exp.dwNotifyReason = (uint)EnmBuyExpNotifyReason.ENM_BUY_EXP_NOTIFY_REASON_GET_DATA;
                        exp.iDataCount = exp.astDataNode.Length;
                        for (int i = 0; i < exp.iDataCount; i++)
                        {
                            exp.astDataNode[i].iType = i;
                            exp.astDataNode[i].iTodayLeftCount = 1;
                            exp.astDataNode[i].bReleaseMoneyType = (byte)(i == 0 ? 0 : i == 1 ? (int)EnmMoneyType.ENM_MONEY_TYPE_STALL_MONEY : (int)EnmMoneyType.ENM_MONEY_TYPE_GOLD);
                            exp.astDataNode[i].iReleaseMoney = i * 100;
                            exp.astDataNode[i].ullExceptExp = (ulong)(i + 1) * 1000;
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_FILTER_CONSIGNMENT_LIST:
                        rsp = Reply(req, EnmCmdID.CS_RES_FILTER_CONSIGNMENT_LIST);
                        CSResFilterConsignmentList listings = rsp.stBody.stCSResFilterConsignmentList;
                        listings.bTotalPage = 1;
                        listings.bItemNum = (byte)ms_Consignments.Length;
                        for (int i = 0; i < ms_Consignments.Length; i++)
                        {
                            listings.astItemList[i].ullConsignmentGID = (ulong)(i + 1);
                            listings.astItemList[i].iUnitPrice = ms_Consignments[i][2];
                            listings.astItemList[i].iLevel = 1;
                            listings.astItemList[i].iExpireTime = (int)DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeSeconds();
                            listings.astItemList[i].stCSItemInfo.dwItemNo = (uint)ms_Consignments[i][0];
                            listings.astItemList[i].stCSItemInfo.iCount = ms_Consignments[i][1];
                            listings.astItemList[i].stCSItemInfo.chSelectType = (sbyte)EnmItemType.ITEM_TYPE_GOODS;
                            listings.astItemList[i].stCSItemInfo.stDataDetail.construct((long)EnmItemType.ITEM_TYPE_GOODS);
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_OPEN_EXCHANGE_TAG:
                        rsp = Reply(req, EnmCmdID.CS_RES_OPEN_EXCHANGE_TAG);
                        CSReqOpenExchangeTag tag = req.stBody.stCSReqOpenExchangeTag;
                        CSResOpenExchangeTag offers = rsp.stBody.stCSResOpenExchangeTag;
                        foreach (int[] entry in ms_Exchanges)
                        {
                            if (entry[0] != tag.iSubTag)
                            {
                                continue;
                            }
                            ExchangeInfo offer = offers.astExcInfo[offers.bCnt++];
                            offer.iMainTag = tag.iMainTag;
                            offer.iClassifyTag = tag.iClassifyTag;
                            offer.iSubTag = tag.iSubTag;
                            offer.iSeq = entry[1];
                            offer.dwItemNo = (uint)entry[2];
                            offer.dwItemNo1 = (uint)entry[3];
                            offer.dwItemCount1 = (uint)entry[4];
                            offer.bMoneyType = (byte)EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER;
                            offer.iNum = 1;
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_OPEN_TJBD_EXCHANGE_TAG:
                        return TreasureBag(Reply(req, EnmCmdID.CS_RES_OPEN_TJBD_EXCHANGE_TAG));
                    case EnmCmdID.CS_SEAL_REQ_CURRENT_SEAL_INFO:
                        return LevelSeal();
                    case EnmCmdID.CS_COUNTRY_REQ_EMIGRATE_COST:
                        // Every country, the role's own too, at one price; nobody has moved today.
                        rsp = Reply(req, EnmCmdID.CS_COUNTRY_RES_EMIGRATE_COST);
                        CSResEmigrateCost cost = rsp.stBody.stCSResEmigrateCost;
                        for (cost.iCountryNum = 0; cost.iCountryNum < MACROS_COMM_MACRO.MAX_COUNTRY_NUM; cost.iCountryNum++)
                        {
                            CountryEmigrateCost country = cost.astCountryEmigrateCost[cost.iCountryNum];
                            country.bCountry = (byte)(cost.iCountryNum + 1);
                            country.bCountryPowerType = 1;
                            country.bConsumeType = (byte)EnmMoneyType.ENM_MONEY_TYPE_SILVER;
                            country.iConsumeNum = EmigrateSilver;
                            country.iEmigrateInNumMax = EmigrateInMax;
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_SGZ_READINESS_INFO:
                        rsp = Reply(req, EnmCmdID.CS_RES_SGZ_READINESS_INFO);
                        rsp.stBody.stCSCSResSgzReadinessInfo.iCityCount = 1;
                        rsp.stBody.stCSCSResSgzReadinessInfo.stCityReadinessData[0].iCityID = SgzCity;
                        rsp.stBody.stCSCSResSgzReadinessInfo.stCityReadinessData[0].iReadinessLevel = SgzReadinessLevel;
                        return rsp;
                    case EnmCmdID.CS_BENEFIT_REQ_GET_AWARD:
                        // The welfare award of that type and key, claimed.
                        rsp = Reply(req, EnmCmdID.CS_BENEFIT_RES_GET_AWARD);
                        CSReqGetBenefitAward claim = req.stBody.stCSReqGetBenefitAward;
                        CSResGetBenefitData awards = BenefitAwards().stBody.stCSResGetBenefitData;
                        int claimedAt = Array.FindIndex(awards.astAwardEntry, 0, awards.iAwardEntryCnt,
                            a => a.bAwardType == claim.bAwardType && BenefitKey(a.bAwardType, a.stKey) == BenefitKey(claim.bAwardType, claim.stKey));
                        rsp.stBody.stCSResGetBenefitAward.iResult = claimedAt < 0 ? 1 : 0;
                        if (claimedAt >= 0)
                        {
                            rsp.stBody.stCSResGetBenefitAward.stAwardEntry = awards.astAwardEntry[claimedAt];
                            rsp.stBody.stCSResGetBenefitAward.stAwardEntry.bStatus = (byte)ENM_DAYSIGN_STATUS.DAYSIGN_SUCCEED;
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_OPERATION_ACT_BRIEF_INFO:
                        // The welfare panel's newest activities (page 1): the activity-control table's 2 (no end) and 3
                        // (ending in a day); the other pages list none.
                        rsp = Reply(req, EnmCmdID.CS_RES_OPERATION_ACT_BRIEF_INFO);
                        CSResOperationActBriefInfo acts = rsp.stBody.stCSResOperationActBriefInfo;
                        acts.bPageType = req.stBody.stCSReqOperationActBriefInfo.bPageType;
                        for (int act = 2; acts.bPageType == MACROS_COMM_MACRO.ENM_OPERATION_ACT_PAGE_TYPE_NEW_ACT && act <= 3; act++)
                        {
                            acts.astOperationActBriefInfo[acts.nActTypeCount].iActType = act;
                            acts.astOperationActBriefInfo[acts.nActTypeCount++].iLeftTime = act == 3 ? SharedConstVal.SECOUNT_ONE_DAY : 0;
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_HERO_CANCEL_TRANSFORM:
                        // The transformation ends; the role enters untransformed from now on.
                        if (session.m_Role == null)
                        {
                            return null;
                        }
                        m_Untransformed.Add(session.m_Role.ullUID);
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR);
                        HeroAttr(rsp, session, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_TRANS_ID).iValue = 0;
                        return rsp;
                    case EnmCmdID.CS_REQ_OPEN_HEFU_PANEL:
                        // The servers are merged (2); items 10001 and 10002 to be had once, not yet claimed.
                        rsp = Reply(req, EnmCmdID.CS_RES_OPEN_HEFU_PANEL);
                        CSResOpenHefuPanel merge = rsp.stBody.stCSResOpenHefuPanel;
                        merge.bActType = MACROS_COMM_MACRO.ENM_HEFU_ACT_TYPE_AFTER_HEFU;
                        merge.iActEndTm = (int)DateTimeOffset.UtcNow.AddDays(7).ToUnixTimeSeconds();
                        merge.iMaxGetItemCnt = 1;
                        for (merge.iItemCnt = 0; merge.iItemCnt < 2; merge.iItemCnt++)
                        {
                            merge.astItemInfo[merge.iItemCnt].ItemNo = (uint)(10001 + merge.iItemCnt);
                            merge.astItemInfo[merge.iItemCnt].ItemCount = 1;
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_LOOK_OTHER_PLAYER:
                        return LookOtherPlayer(req);
                    case EnmCmdID.CS_REQ_INVITE_ENGAGE:
                        return InviteEngage(req, session);
                    case EnmCmdID.CS_REQ_GET_XGAME_BIND_STAT:
                        // Every account counts as bound to a PC account.
                        rsp = Reply(req, EnmCmdID.CS_RES_GET_XGAME_BIND_STAT);
                        rsp.stBody.stCSResGetXGameBindStat.bBindStat = MACROS_COMM_MACRO.ENM_XGAME_ACCOUNT_BIND_CURR;
                        return rsp;
                    case EnmCmdID.CS_REQ_GET_XGAME_BENEFIT_STAT:
                        return PCAwards(Reply(req, EnmCmdID.CS_RES_GET_XGAME_BENEFIT_STAT), session);
                    case EnmCmdID.CS_REQ_GET_XGAME_BENEFIT_AWARD:
                        // A due PC account award, claimed.
                        byte pcAward = req.stBody.stCSReqGetXGameBenefitAward.bActNo;
                        if (session.m_Role != null && pcAward < PCAwardNotReached)
                        {
                            m_PCAwardsClaimed.Add(Tuple.Create(session.m_Role.ullUID, pcAward));
                        }
                        return Reply(req, EnmCmdID.CS_RES_GET_XGAME_BENEFIT_AWARD);
                    case EnmCmdID.CS_REQ_GET_BACKFLOW_ACT_AWARD:
                        // A finished daily gift of a returning role, claimed.
                        CSReqGetBackflowActAward returnGift = req.stBody.stCSReqGetBackflowActAward;
                        rsp = Reply(req, EnmCmdID.CS_RES_GET_BACKFLOW_ACT_AWARD);
                        rsp.stBody.stCSResGetBackflowActAward.bActNo = returnGift.bActNo;
                        rsp.stBody.stCSResGetBackflowActAward.iActParam = returnGift.iActParam;
                        bool finished = session.m_Returning && returnGift.bActNo == (byte)EnmBackflowActNo.ENM_BACKFLOW_ACT_DAILY_AWARD
                            && returnGift.iActParam == 1;
                        rsp.stBody.stCSResGetBackflowActAward.iResult = finished ? 0 : 1;
                        if (finished)
                        {
                            m_ReturnGiftsClaimed.Add(Tuple.Create(session.m_Role.ullUID, returnGift.iActParam));
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_GET_HEFU_AWARD:
                        // The merge's award, claimed: its one claim used.
                        rsp = Reply(req, EnmCmdID.CS_RES_GET_HEFU_AWARD);
                        rsp.stBody.stCSResGetHefuAward.iHaveGetItemCnt = 1;
                        rsp.stBody.stCSResGetHefuAward.iMaxGetItemCnt = 1;
                        return rsp;
                    case EnmCmdID.CS_REQ_GET_RANK_DESC:
                        return RankDesc(Reply(req, EnmCmdID.CS_RES_GET_RANK_DESC), session);
                    case EnmCmdID.CS_REQ_GET_RANK_DATA:
                        return RankData(req, session);
                    case EnmCmdID.CS_FRIEND_QUERY_PLAYER_INFO_BY_NAME_REQ:
                        // The roles kept whose names hold the name searched, the searcher's own aside.
                        rsp = Reply(req, EnmCmdID.CS_FRIEND_QUERY_PLAYER_INFO_BY_NAME_RES);
                        CSFriendQueryPlayerInfoByNameRes found = rsp.stBody.stCSFriendQueryPlayerInfoByNameRes;
                        string searched = StringUtility.UTF8BytesToString(ref req.stBody.stCSFriendQueryPlayerInfoByNameReq.szSearchName);
                        foreach (RoleListBriefData kept in Ranked(session, MACROS_COMM_MACRO.ENM_RANK_SCOPE_WORLD))
                        {
                            if (kept != session.m_Role && found.iCnt < found.astSearchList.Length && StringUtility.UTF8BytesToString(ref kept.szRolename).Contains(searched))
                            {
                                CSSearchFriendInfo one = found.astSearchList[found.iCnt++];
                                one.ullRoleID = kept.ullUID;
                                one.szName = kept.szRolename;
                                one.iLevel = (short)kept.iLevel;
                                one.bGender = kept.bGender;
                                one.bCountryID = kept.bCountryID;
                                one.iCharacterType = kept.iCharacterType;
                            }
                        }
                        return rsp;
                    case EnmCmdID.CS_ADD_FRIEND_REQ:
                        // The role asked for is the asker's friend from now on.
                        role = RoleByID(req.stBody.stCSAddFriendReq.ullTargetRoleID);
                        if (session.m_Role == null || role == null)
                        {
                            return null;
                        }
                        Relate(m_Friends, session, role.ullUID, true);
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_ADD_FRIEND);
                        Friend(rsp.stBody.stCSNotifyAddFriend.stCSOneFriendInfo, role);
                        return rsp;
                    case EnmCmdID.CS_DEL_FRIEND_REQ:
                        if (session.m_Role == null)
                        {
                            return null;
                        }
                        Relate(m_Friends, session, req.stBody.stCSDelFriendReq.ullTargetRoleID, false);
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_DEL_FRIEND);
                        rsp.stBody.stCSNotifyDelFriend.ullTargetRoleID = req.stBody.stCSDelFriendReq.ullTargetRoleID;
                        return rsp;
                    case EnmCmdID.CS_ADD_BLACK_LIST_PLAYER_REQ:
                        // The role asked for is on the asker's black list from now on.
                        role = RoleByID(req.stBody.stCSAddBlackListPlayerReq.ullTargetRoleID);
                        if (session.m_Role == null || role == null)
                        {
                            return null;
                        }
                        Relate(m_Blacks, session, role.ullUID, true);
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_ADD_BLACK_LIST_PLAYER);
                        Black(rsp.stBody.stCSNotifyAddBlackListPlayer.stCSOneBlackPlayerInfo, role);
                        return rsp;
                    case EnmCmdID.CS_DEL_BLACK_LIST_PLAYER_REQ:
                        if (session.m_Role == null)
                        {
                            return null;
                        }
                        Relate(m_Blacks, session, req.stBody.stCSDelBlackListPlayerReq.ullTargetRoleID, false);
                        rsp = Reply(req, EnmCmdID.CS_NOTIFY_DEL_BLACK_LIST_PLAYER);
                        rsp.stBody.stCSNotifyDelBlackListPlayer.ullTargetRoleID = req.stBody.stCSDelBlackListPlayerReq.ullTargetRoleID;
                        return rsp;
                    case EnmCmdID.CS_REQ_GET_BONUS_LIST:
                        // The envelopes others of the asker's country sent, those it has not opened or those it has, as asked.
                        rsp = Reply(req, EnmCmdID.CS_RSP_GET_BONUS_LIST);
                        CSRspGetBonusList envelopes = rsp.stBody.stCSRspGetBonusList;
                        envelopes.bPageNO = req.stBody.stCSReqGetBonusList.bPageNO;
                        foreach (Bonus bonus in CountryBonuses(session))
                        {
                            byte stat = (byte)(bonus.m_Openers.Contains(session.m_Role.ullUID) ? EnmBonusStat.ENM_BONUS_STAT_OPENED : EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN);
                            if (bonus.m_SenderID != session.m_Role.ullUID && stat == req.stBody.stCSReqGetBonusList.bBonusStat && envelopes.bBonusNum < envelopes.astBonusInfo.Length)
                            {
                                BonusListNode node = envelopes.astBonusInfo[envelopes.bBonusNum++];
                                node.ullBonusGID = bonus.m_Info.ullBonusGID;
                                node.bBonusStat = stat;
                                node.bRangeType = bonus.m_RangeType;
                                node.szSenderRoleName = bonus.m_Info.szSenderRoleName;
                            }
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_OPEN_BONUS:
                        // An even share of what is left, once a role other than the sender; none when the shares are gone.
                        Bonus opened = CountryBonuses(session).Find(b => b.m_Info.ullBonusGID == req.stBody.stCSReqOpenBonus.ullBonusGID);
                        if (opened == null)
                        {
                            return null;
                        }
                        rsp = Reply(req, EnmCmdID.CS_RSP_OPEN_BONUS);
                        CSRspOpenBonus share = rsp.stBody.stCSRspOpenBonus;
                        share.bRangeType = opened.m_RangeType;
                        share.bReceiveSucc = 1;
                        if (opened.m_SenderID != session.m_Role.ullUID && !opened.m_Openers.Contains(session.m_Role.ullUID) && opened.m_Info.wReceiveNum < opened.m_Info.wPortionNum)
                        {
                            share.bReceiveSucc = 0;
                            share.iReceiveValue = (opened.m_Info.iBonusValue - opened.m_Info.iReceiveValue) / (opened.m_Info.wPortionNum - opened.m_Info.wReceiveNum++);
                            opened.m_Info.iReceiveValue += share.iReceiveValue;
                            opened.m_Openers.Add(session.m_Role.ullUID);
                            if (opened.m_Info.wReceiveNum == opened.m_Info.wPortionNum)
                            {
                                opened.m_Info.bBonusStat = (byte)EnmBonusStat.ENM_BONUS_STAT_OPENED;
                            }
                        }
                        share.stBonusInfo = opened.m_Info;
                        return rsp;
                    case EnmCmdID.CS_TEAM_RELEASE_RECRUIT_REQ:
                        // The role leads a team that recruits for that activity with that declaration, in place of its last.
                        if (session.m_Role == null)
                        {
                            return null;
                        }
                        m_Recruits.RemoveAll(r => r.ullLeaderRoleID == session.m_Role.ullUID);
                        CSRecruitTeamNode recruit = new CSRecruitTeamNode();
                        recruit.ullTeamID = session.m_Role.ullUID;
                        recruit.ullLeaderRoleID = session.m_Role.ullUID;
                        recruit.szLeaderRoleName = session.m_Role.szRolename;
                        recruit.iLeaderLevel = session.m_Role.iLevel;
                        recruit.iMemberCnt = 1;
                        recruit.iActID = req.stBody.stCSTeamReleaseRecruitReq.iActID;
                        recruit.szRecruitInfo = req.stBody.stCSTeamReleaseRecruitReq.szRecruitInfo;
                        m_Recruits.Add(recruit);
                        return null;
                    case EnmCmdID.CS_TEAM_GET_RECRUIT_LIST_REQ:
                        // The teams recruiting for the activity asked (0: any).
                        rsp = Reply(req, EnmCmdID.CS_TEAM_GET_RECRUIT_LIST_RES);
                        CSTeamGetRecruitListRes teams = rsp.stBody.stCSTeamGetRecruitListRes;
                        foreach (CSRecruitTeamNode team in m_Recruits)
                        {
                            if ((req.stBody.stCSTeamGetRecruitListReq.iActID == 0 || team.iActID == req.stBody.stCSTeamGetRecruitListReq.iActID) && teams.iListCnt < teams.astRecruitList.Length)
                            {
                                teams.astRecruitList[teams.iListCnt++] = team;
                            }
                        }
                        return rsp;
                    case EnmCmdID.CS_CMD_REQ_CHANGE_JIMAO:
                        // The letter the role carries is white: handed in (1) or exchanged (2), it is taken as white; the
                        // stand-in counts none of the day's changes.
                        rsp = Reply(req, EnmCmdID.CS_CMD_RES_CHANGE_JIMAO);
                        rsp.stBody.stCSResChangeJiMao.iType = req.stBody.stCSReqChangeJiMao.iType;
                        rsp.stBody.stCSResChangeJiMao.bJimaoColor = (byte)EnmColorQuality.ENM_COLOR_QUALITY_WHITE;
                        return rsp;
                    case EnmCmdID.CS_REQ_CHECK_BID_CITY_WAR:
                        // The city asked about takes bids for its war, a day from now.
                        rsp = Reply(req, EnmCmdID.CS_RES_CHECK_BID_CITY_WAR);
                        rsp.stBody.stCSResCheckBidCityWar.iWarStartTime = (int)DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeSeconds();
                        return rsp;
                    case EnmCmdID.CS_REQ_BID_CITY_WAR:
                        // The stand-in's calendar: the bidding closes at once. A bid the fund of the family the role joined
                        // last covers makes that family the attacker of the family holding the city (the first kept); the
                        // bets open (3432) and the war follows (FollowUp).
                        ClientFamilyInfo bidder = session.m_Role == null ? null : m_Families.FindLast(f => Array.FindIndex(f.stFamilyMemberList.astMemberList, 0,
                            f.stFamilyMemberList.wMemberNum, m => m.ullRoleID == session.m_Role.ullUID) >= 0);
                        if (bidder == null || req.stBody.stCSReqBidCityWar.iMoney > bidder.iFamilyFund)
                        {
                            return null;
                        }
                        ClientFamilyInfo holder = m_Families.Find(f => f.iOccupyMapID == req.stBody.stCSReqBidCityWar.iMapID) ?? new ClientFamilyInfo();
                        rsp = Notify(EnmCmdID.CS_FORECAST_CITY_WAR);
                        CSForecastCityWar forecast = rsp.stBody.stCSForecastCityWar;
                        forecast.iCountryID = session.m_Role.bCountryID;
                        forecast.iCityID = req.stBody.stCSReqBidCityWar.iMapID;
                        forecast.iWarStartTime = (int)DateTimeOffset.UtcNow.AddMilliseconds(CityWarBetMilliseconds).ToUnixTimeSeconds();
                        forecast.ullAttackFamilyGID = bidder.ullFamilyGID;
                        forecast.szAttackFamilyName = bidder.szName;
                        forecast.ullDefenceFamilyGID = holder.ullFamilyGID;
                        forecast.szDefenceFamilyName = holder.szName;
                        forecast.ullBetID = (ulong)m_CityWars.Count + 1;
                        m_CityWars[forecast.ullBetID] = forecast;
                        return rsp;
                    case EnmCmdID.CS_BETTING_REQ_BETTING_INFO:
                        // A city war's bet: its attacker and the city's holder, with even support, each liked in the moneys
                        // of ms_CityWarLikes; another bet has no sides.
                        rsp = Reply(req, EnmCmdID.CS_BETTING_RES_BETTING_INFO);
                        CSForecastCityWar bet;
                        if (m_CityWars.TryGetValue(req.stBody.stCSReqBettingInfo.ullBettingID, out bet))
                        {
                            for (int side = 0; side < 2; side++)
                            {
                                BettingCampInfoForClient camp = rsp.stBody.stCSResBettingInfo.astBettingCampInfo[side];
                                camp.ullCampID = side == 0 ? bet.ullAttackFamilyGID : bet.ullDefenceFamilyGID;
                                camp.szCampName = side == 0 ? bet.szAttackFamilyName : bet.szDefenceFamilyName;
                                camp.iSuportNum = 50;
                                for (int money = 0; money < ms_CityWarLikes.Length; money++)
                                {
                                    camp.astBettingMoneyInfo[money].bMoneyType = (byte)ms_CityWarLikes[money][0];
                                    camp.astBettingMoneyInfo[money].iDoLikeCostMoney = ms_CityWarLikes[money][1];
                                    camp.astBettingMoneyInfo[money].iDoLikeLimit = ms_CityWarLikes[money][2];
                                }
                            }
                        }
                        return rsp;
                    case EnmCmdID.CS_BETTING_REQ_DO_PALYER_LIKE:
                        // The like is taken; the client asks for the bet again.
                        return Reply(req, EnmCmdID.CS_BETTING_RES_DO_PALYER_LIKE);
                    case EnmCmdID.CS_REQ_ENTER_CITY_WAR:
                        // The role enters the war's field: the city's map in the city war's dungeon, at the start position.
                        if (session.m_Role == null)
                        {
                            return null;
                        }
                        session.m_InCityWarField = true;
                        return MovedToStart(Reply(req, EnmCmdID.CS_NOTIFY_CHANGE_MAP), (uint)req.stBody.stCSReqEnterCityWar.iMapID,
                            session.m_Role.bCountryID, CityWarMgr.CITY_WAR_DUNGEON_ID);
                    case EnmCmdID.CS_REQ_CW_MEMBER_LIST:
                        // The members in the war's field: the role alone, as nobody else plays here.
                        rsp = Reply(req, EnmCmdID.CS_RES_CW_MEMBER_LIST);
                        if (session.m_Role != null)
                        {
                            rsp.stBody.CSResCWMemberList.bCnt = 1;
                            rsp.stBody.CSResCWMemberList.stCWPointInfo[0].ullRoleID = session.m_Role.ullUID;
                            rsp.stBody.CSResCWMemberList.stCWPointInfo[0].szRoleName = session.m_Role.szRolename;
                        }
                        return rsp;
                    case EnmCmdID.CS_REQ_CHECK_BID_EMPEROR:
                        // The role's country may bid for the emperor contest, held a day from now, from EmperorMinBid silver.
                        rsp = Reply(req, EnmCmdID.CS_RES_CHECK_BID_EMPEROR);
                        rsp.stBody.stCSResCheckBidEmperor.iResult = (int)EnmBidEmperorRes.ENMERP_RES_SUCCESS;
                        rsp.stBody.stCSResCheckBidEmperor.iBattleStartTime = (int)DateTimeOffset.UtcNow.AddDays(1).ToUnixTimeSeconds();
                        rsp.stBody.stCSResCheckBidEmperor.iMinFund = EmperorMinBid;
                        return rsp;
                    case EnmCmdID.CS_REQ_BID_EMPEROR:
                        // The stand-in's calendar: the bidding closes and the contest begins at once, the bid's country
                        // attacking the imperial city, which the neutral side holds while no emperor does; one runs at a time.
                        if (m_EmperorAttacker != 0)
                        {
                            return null;
                        }
                        m_EmperorAttacker = req.stBody.stCSReqBidEmperor.iCountryID;
                        return EmperorStatus(EnmEmpStatus.ENM_EMP_STATUS_START);
                    case EnmCmdID.CS_REQ_EMP_ENTER_BATTLE:
                        // The role enters the running contest's battle (its map is not here): the dragon balls' stage,
                        // the three at full health.
                        if (m_EmperorAttacker == 0)
                        {
                            return null;
                        }
                        rsp = Notify(EnmCmdID.CS_NOTIFY_EMP_BATTLE_STATUS);
                        rsp.stBody.stCSNotifyEmpBattleStatus.cStage = (sbyte)EnmEmpBatStage.ENM_EMP_BAT_STAGE_LONGZHU;
                        for (; rsp.stBody.stCSNotifyEmpBattleStatus.cNpcCnt < 3; rsp.stBody.stCSNotifyEmpBattleStatus.cNpcCnt++)
                        {
                            rsp.stBody.stCSNotifyEmpBattleStatus.astNpcList[rsp.stBody.stCSNotifyEmpBattleStatus.cNpcCnt].cHPPercent = 100;
                        }
                        return rsp;
                }
                return req.stHead.dwCliSeq != 0 ? EmptyReply(req) : null;
            }
        }

        /// <summary>
        /// The role of session, having loaded its map, comes into sight of the roles of the other sessions on that
        /// map (1105), and they into its sight; each at the start position, where every role stands here.
        /// </summary>
        private void Appear(Session session)
        {
            List<Session> others;
            lock (m_Lock)
            {
                session.m_InSight = true;
                others = OthersInSight(session);
            }
            foreach (Session other in others)
            {
                Write(session.m_Stream, HeroInSight(other));
                Write(other.m_Stream, HeroInSight(session));
            }
        }

        /// <summary>The role of session leaves the sight of the other sessions' roles on its map (1106).</summary>
        private void Leave(Session session)
        {
            List<Session> others;
            lock (m_Lock)
            {
                if (!session.m_InSight)
                {
                    return;
                }
                others = OthersInSight(session);
                session.m_InSight = false;
            }
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_ACTOR_LEAVE_MAP);
            notify.stBody.stCSNotifyActorLeaveMap.bActorNum = 1;
            notify.stBody.stCSNotifyActorLeaveMap.aiActor[0] = session.m_PlayerID;
            foreach (Session other in others)
            {
                WriteIfOpen(other.m_Stream, notify);
            }
        }

        /// <summary>The sessions other than session whose roles are in sight on its map (under m_Lock).</summary>
        private List<Session> OthersInSight(Session session)
        {
            return m_Sessions.FindAll(other => other != session && other.m_InSight && other.m_MapID == session.m_MapID);
        }

        /// <summary>Writes the packets to a connection that may have closed meanwhile; a closed one takes none.</summary>
        private void WriteIfOpen(NetworkStream stream, params CSPKG[] packets)
        {
            try
            {
                foreach (CSPKG packet in packets)
                {
                    Write(stream, packet);
                }
            }
            catch (IOException)
            {
            }
            catch (ObjectDisposedException)
            {
            }
        }

        /// <summary>
        /// The role of session as others see it come into sight (1105): its actor is its player id, as its own
        /// client knows its hero, with the attributes the hero is told (1034), at the start position.
        /// </summary>
        private CSPKG HeroInSight(Session session)
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_HERO_ENTER_MAP);
            notify.stBody.stCSNotifyHeroEnterMap.bPlayerNum = 1;
            HeroEnterMapInfo hero = notify.stBody.stCSNotifyHeroEnterMap.astHeroEnterMapInfo[0];
            hero.iGameID = session.m_PlayerID;
            hero.stHeroAttrInfo = ActorProp(session).stBody.stCSNotifyActorProp.stActorProp;
            hero.m_stMovePath.stPosition.x = m_StartPos[1];
            hero.m_stMovePath.stPosition.z = m_StartPos[2];
            return notify;
        }

        /// <summary>
        /// Another player's data (2417, or its part for the head menu, 2455): that role's name, level, class, gender
        /// and country as the server keeps them; no answer for a role it does not keep.
        /// </summary>
        private CSPKG LookOtherPlayer(CSPKG req)
        {
            CSReqLookOtherPlayer look = req.stBody.stCSReqLookOtherPlayer;
            RoleListBriefData role = RoleByID(look.ullRoleID);
            if (role == null)
            {
                return null;
            }
            CSPKG rsp;
            if (look.bLookType == (byte)ENMLookOtherPlayerType.ENM_LOOK_OTHER_PALYER_TYPE_PART_INFO)
            {
                rsp = Reply(req, EnmCmdID.CS_RES_LOOK_OTHER_PLAYER_PART_INFO);
                CSResLookOtherPlayerPartInfo part = rsp.stBody.stCSResLookOtherPlayerPartInfo;
                part.szRolename = role.szRolename;
                part.bLevel = (byte)role.iLevel;
                part.iCharacterType = role.iCharacterType;
                part.bGender = role.bGender;
                part.bCountryID = role.bCountryID;
                return rsp;
            }
            rsp = Reply(req, EnmCmdID.CS_RES_LOOK_OTHER_PLAYER);
            CSResLookOtherPlayer other = rsp.stBody.stCSResLookOtherPlayer;
            other.ullRoleID = role.ullUID;
            other.szRolename = role.szRolename;
            other.bLevel = (byte)role.iLevel;
            other.iCharacterType = role.iCharacterType;
            other.bGender = role.bGender;
            other.bCountryID = role.bCountryID;
            return rsp;
        }

        /// <summary>
        /// A proposal to a role in a session (9911): both are told of it (9916), the proposer as the inviter, and
        /// each opens the engagement; no answer when that role is not in the game.
        /// </summary>
        private CSPKG InviteEngage(CSPKG req, Session session)
        {
            Session other = m_Sessions.Find(s => s.m_Role != null && s.m_Role.ullUID == req.stBody.stCSReqInviteEngage.ullOtherRoleID);
            if (other == null || session.m_Role == null)
            {
                return null;
            }
            CSPKG invited = Notify(EnmCmdID.CS_NOTIFY_ANSWER_ENGAGE);
            invited.stBody.stCSNotifyAnswerEngage.ullOtherRoleID = session.m_Role.ullUID;
            Write(other.m_Stream, invited);
            CSPKG rsp = Reply(req, EnmCmdID.CS_NOTIFY_ANSWER_ENGAGE);
            rsp.stBody.stCSNotifyAnswerEngage.bIsMeInviter = 1;
            rsp.stBody.stCSNotifyAnswerEngage.ullOtherRoleID = other.m_Role.ullUID;
            return rsp;
        }

        private string RandomName(string[] givenNames)
        {
            return ms_Surnames[m_Random.Next(ms_Surnames.Length)] + givenNames[m_Random.Next(givenNames.Length)]
                + givenNames[m_Random.Next(givenNames.Length)];
        }

        /// <summary>
        /// The platform members' gifts (8531), the normal and the super one; they hold no items here.
        /// </summary>
        private static CSPKG MemberGifts()
        {
            CSPKG notify = Notify(EnmCmdID.CS_SNS_NOTIFY_JOIN_VIP_AWARD_INFO);
            notify.stBody.stCSSnsNotifyJoinVipAwardInfo.bEntryCnt = 2;
            notify.stBody.stCSSnsNotifyJoinVipAwardInfo.astAwardInfo[1].bIsSuper = 1;
            return notify;
        }

        /// <summary>
        /// The lucky money's rules (9419): 5 to 20 shares, 1 to 50 (ten thousands of silver) for the family, the country
        /// or the ally, from level 1, a fee of 2% and 100 silver.
        /// </summary>
        private static CSPKG BonusConf()
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_BONUS_CONF);
            CSNotifyBonusConf conf = notify.stBody.stCSNotifyBonusConf;
            conf.fFeePercent = 0.02f;
            conf.iFeeBase = 100;
            conf.iMinPortionNum = 5;
            conf.iMaxPortionNum = 20;
            conf.iMinFamilySilverBonusValue = 10000;
            conf.iMinCountrySilverBonusValue = 10000;
            conf.iMinAllySilverBonusValue = 10000;
            conf.iMaxSilverBonusValue = 500000;
            conf.iMinLevel = 1;
            return notify;
        }

        /// <summary>
        /// The hero's own attributes (1034), by their keys of MACROS_CUTTING_ACTOR_MACRO, from the role
        /// the session entered the game with.
        /// </summary>
        private static CSPKG ActorProp(Session session)
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR);
            notify.stBody.stCSNotifyActorProp.dwPlayerID = (uint)session.m_PlayerID;
            CuttingRoleBaseInfo prop = notify.stBody.stCSNotifyActorProp.stActorProp;
            RoleListBriefData role = session.m_Role;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME).sValue = StringUtility.StringToUTF8Bytes(StringUtility.UTF8BytesToString(ref role.szRolename));
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID).ullValue = role.ullUID;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL).iValue = role.iLevel;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_CHARACTER_TYPE).iValue = role.iCharacterType;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER).bValue = role.bGender;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY).bValue = role.bCountryID;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP).llValue = FullHPAndMP;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_MAXHP).llValue = FullHPAndMP;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_MP).llValue = FullHPAndMP;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_MAXMP).llValue = FullHPAndMP;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_SPEED).iValue = MoveSpeed;
            foreach (int money in new int[] { MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_GOLD, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_BIND_GOLD,
                MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_SILVER, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_BIND_SILVER })
            {
                Attr(prop, money).llValue = Money;
            }
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_SILVER).llValue = Silver;
            // Every role may rest (the small map's rest button).
            Attr(prop, (int)ActorAttributeType.eAA_ShowAddExpModeFlag).llValue = 1;
            return notify;
        }

        /// <summary>
        /// The world's level seal (8002), as a role entering the game or asking for it is told it: the seal
        /// stands at LevelSeal.
        /// </summary>
        private static CSPKG LevelSeal()
        {
            CSPKG notify = Notify(EnmCmdID.CS_SEAL_NOTIFY_CURRENT_SEAL_INFO);
            notify.stBody.stCSNotifyCurrentLevelSealInfo.iLevel = LevelSealLevel;
            notify.stBody.stCSNotifyCurrentLevelSealInfo.bSealStatus = (byte)ELevelSealStatus.Sealed;
            return notify;
        }

        /// <summary>
        /// The hero's tasks (3805) as a new role has them: none taken and none done, so the first main task
        /// waits to be taken.
        /// </summary>
        private static CSPKG TaskInfo()
        {
            return Notify(EnmCmdID.CS_CMD_NOTIFY_TASK_INFO);
        }

        /// <summary>That task done (3806): it waits to be handed in.</summary>
        private static CSPKG TaskDone(int taskID)
        {
            CSPKG notify = Notify(EnmCmdID.CS_CMD_UPDATE_TASK_INFO);
            notify.stBody.stCSUpdateTaskInfo.shTaskNum = 1;
            notify.stBody.stCSUpdateTaskInfo.astInfoList[0].iTaskID = taskID;
            notify.stBody.stCSUpdateTaskInfo.astInfoList[0].bStatus = (byte)enmTaskStatus.TASK_STATUS_WAIT_COMMIT;
            return notify;
        }

        /// <summary>
        /// The start map's things to gather, in sight of the role entering it (1250): the herb beside the start and the
        /// pig to steal beside the governor.
        /// </summary>
        private static CSPKG GatherObjectsInSight()
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_NPC_ENTER_MAP);
            CSNotifyNpcEnterMap sight = notify.stBody.stCSNotifyNpcEnterMap;
            MonsterNPCEnterMapInfo herb = sight.m_stNpcEnterMapInfo[sight.m_bNpcNum++];
            herb.m_unMonsterNPCID = HerbID;
            herb.m_unMonsterNPCNO = Herb;
            herb.m_stMonsterNpcMovePath.stPosition.x = HerbX;
            MonsterNPCEnterMapInfo pig = sight.m_stNpcEnterMapInfo[sight.m_bNpcNum++];
            pig.m_unMonsterNPCID = PigID;
            pig.m_unMonsterNPCNO = Pig;
            pig.m_stMonsterNpcMovePath.stPosition.x = PigX;
            pig.m_stMonsterNpcMovePath.stPosition.z = PigZ;
            return notify;
        }

        /// <summary>
        /// A new role's beginner login rewards (8421): day 1's reward today (the bag's first goods), a big one on day 7.
        /// </summary>
        private static CSPKG BeginnerSignin()
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_BEGINNER_SIGNIN_INFO);
            CSNotifyBeginnerSigninInfo info = notify.stBody.stCSNotifyBeginnerSigninInfo;
            info.iCurrDay = 1;
            info.iTodayAwardCnt = 1;
            info.astTodayAward[0].iItemNo = ms_BagItems[0][0];
            info.astTodayAward[0].iItemNum = 1;
            info.astTodayAward[0].iDay = 1;
            info.bHaveBigAward = 1;
            info.stBigAward.iItemNo = ms_BagItems[1][0];
            info.stBigAward.iItemNum = 1;
            info.stBigAward.iDay = 7;
            return notify;
        }

        /// <summary>
        /// A shop's first and only page of tab: goods, as the shop arrays hold them, with no limit on how many.
        /// </summary>
        private static void ShopPage(MallPageInfo page, int tab, int[][] goods)
        {
            page.iTabID = tab;
            page.bTotalPage = 1;
            page.bCount = (byte)goods.Length;
            for (int i = 0; i < goods.Length; i++)
            {
                net.MallItemInfo item = page.astItemArr[i];
                item.iProductID = goods[i][0];
                item.iItemID = goods[i][1];
                item.bMoneyType = (byte)goods[i][2];
                item.iOrigPrice = goods[i][3];
                item.iPlayerLeftCnt = -1;
                item.iWorldLeftCnt = -1;
                item.bBriefInfoType = (byte)EnmMallBriefInfoType.ENM_INFO_STR;
                item.stBriefInfo.szText = StringUtility.StringToUTF8Bytes("Goods " + goods[i][0]);
            }
        }

        /// <summary>
        /// A drop (2412) of Item 1 for the session's player, one unit beside where a role enters.
        /// </summary>
        private CSPKG Drop(Session session)
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_ITEM_DROP_INFO);
            CSNotifyItemDropInfo drop = notify.stBody.stCSNotifyItemDropInfo;
            drop.iDropID = 1;
            drop.bDispType = 1;
            drop.stPosInfo.x = m_StartPos[1] + 100;
            drop.stPosInfo.z = m_StartPos[2];
            drop.bDropNum = 1;
            drop.astDropList[0].iPlayerID = session.m_PlayerID;
            drop.astDropList[0].bDropType = (byte)EnmDropType.ITEM_DROP_TYPE_ITEM;
            drop.astDropList[0].stDropInfo.stItemDrop.iItemNO = 10001;
            return notify;
        }

        /// <summary>
        /// The welfare panel's tabs (8402): the daily sign-in's (the first, shown on opening), the online time's,
        /// the level's, the treasure-bag exchange's, the level seal's, the newest activities' and the fund's (the PC
        /// account rewards).
        /// </summary>
        private static CSPKG BenefitTabs()
        {
            CSPKG notify = Notify(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_LIST);
            CSNotifyBenefitTabList tabs = notify.stBody.stCSNotifyBenefitTabList;
            tabs.abTabTypeList[tabs.iTabCnt++] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_DAILY_SIGNIN;
            tabs.abTabTypeList[tabs.iTabCnt++] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_ONLINE_TIME;
            tabs.abTabTypeList[tabs.iTabCnt++] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_REACH_LEVEL;
            tabs.abTabTypeList[tabs.iTabCnt++] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT;
            tabs.abTabTypeList[tabs.iTabCnt++] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_LEVEL_SEAL;
            tabs.abTabTypeList[tabs.iTabCnt++] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_NEWEST;
            tabs.abTabTypeList[tabs.iTabCnt++] = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_FUND;
            return notify;
        }

        /// <summary>
        /// The welfare awards (8406), all of them: the week's sign-in, item 10001 a day (today's, the first, due)
        /// and item 10002 every day; the online time's gift 2 after 30 minutes of the week's activity; the level's
        /// item 10001 at level 1 (due) and gift 2 at level 10; the level seal's at the seal's level, due, item 10001
        /// and gift 2.
        /// </summary>
        private static CSPKG BenefitAwards()
        {
            CSPKG notify = Notify(EnmCmdID.CS_BENEFIT_NOTIFY_TAB_DATA);
            CSResGetBenefitData data = notify.stBody.stCSResGetBenefitData;
            data.bFullFlag = 1;
            for (short day = 1; day <= 8; day++)
            {
                CSOneBenefitAward sign = data.astAwardEntry[data.iAwardEntryCnt++];
                sign.bAwardType = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_DAILY_SIGNIN;
                sign.stKey.construct(sign.bAwardType);
                sign.stKey.stSignIn.iDay = day == 8 ? (short)99 : day;
                sign.bStatus = (byte)(day == 1 ? ENM_DAYSIGN_STATUS.DAYSIGN_ISOK : ENM_DAYSIGN_STATUS.DAYSIGN_NOT);
                sign.bSendType = (byte)ENM_VIPENT_TYPE.VIPENT_ITEM;
                sign.iAwardItemNo = day == 8 ? 10002 : 10001;
                sign.nAwardItemCnt = 1;
            }
            data.bIsExtraDataExist = 1;
            data.stExtraData.stOnlineExtra.dwActBeginTime = (uint)DateTimeOffset.UtcNow.AddDays(-1).ToUnixTimeSeconds();
            data.stExtraData.stOnlineExtra.dwActEndTime = (uint)DateTimeOffset.UtcNow.AddDays(6).ToUnixTimeSeconds();
            data.stExtraData.stOnlineExtra.iNeedLevel = 1;
            CSOneBenefitAward online = data.astAwardEntry[data.iAwardEntryCnt++];
            online.bAwardType = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_ONLINE_TIME;
            online.stKey.iOnlineTimeGrade = 30;
            online.iGiftShowID = 2;
            for (int level = 1; level <= 10; level += 9)
            {
                CSOneBenefitAward reach = data.astAwardEntry[data.iAwardEntryCnt++];
                reach.bAwardType = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_REACH_LEVEL;
                reach.stKey.iRoleLevelGrade = level;
                reach.bStatus = (byte)(level == 1 ? EnmBenefitAwardStatus.ENM_BENEFIT_AWARD_STATUS_REACH : EnmBenefitAwardStatus.ENM_BENEFIT_AWARD_STATUS_NONE);
                reach.bSendType = (byte)(level == 1 ? 1 : 0);
                reach.iAwardItemNo = 10001;
                reach.nAwardItemCnt = 1;
                reach.iGiftShowID = 2;
            }
            CSOneBenefitAward seal = data.astAwardEntry[data.iAwardEntryCnt++];
            seal.bAwardType = (byte)pelnelix.BenefitTabType.BENEFIT_TYPE_LEVEL_SEAL;
            seal.stKey.iLevelSealGrade = LevelSealLevel;
            seal.bStatus = (byte)EnmBenefitAwardStatus.ENM_BENEFIT_AWARD_STATUS_REACH;
            seal.bSendType = (byte)CommonBool.COMMON_BOOL_YES;
            seal.iAwardItemNo = 10001;
            seal.nAwardItemCnt = 1;
            seal.iGiftShowID = 2;
            return notify;
        }

        /// <summary>
        /// The PC account awards of the role of session (9323): the bind award (act 1, PCBindGold bind gold) and act 2
        /// of the client's c_PCUserBene table due (state 0) unless claimed (1), act 3 not reached (2); the bound
        /// account is the player's id.
        /// </summary>
        private CSPKG PCAwards(CSPKG rsp, Session session)
        {
            CSResGetXGameBenefitStat awards = rsp.stBody.stCSResGetXGameBenefitStat;
            awards.llReturnBindGold = PCBindGold;
            awards.ullBindQQ = (ulong)session.m_PlayerID;
            for (byte act = 1; act <= PCAwardNotReached; act++)
            {
                XGameBenefitStat award = awards.astBenefitStat[awards.bActNum++];
                award.bActNo = act;
                award.bGetStat = (byte)(act == PCAwardNotReached ? 2
                    : session.m_Role != null && m_PCAwardsClaimed.Contains(Tuple.Create(session.m_Role.ullUID, act)) ? MACROS_COMM_MACRO.ENM_XGAME_BENEFIT_GET : MACROS_COMM_MACRO.ENM_XGAME_BENEFIT_NOT_GET);
            }
            return rsp;
        }

        /// <summary>
        /// A returning role's events: for a week, the daily gifts (open), gifts 1 and 2 of the client's
        /// c_backflow_daily_award_conf table, the first finished (claimed once the role has claimed it), the second not.
        /// </summary>
        private void ReturnGifts(CSNotifyBackflowActInfo info, Session session)
        {
            info.iActLeftTime = 7 * SharedConstVal.SECOUNT_ONE_DAY;
            info.bActCnt = 1;
            info.astActList[0].bActNo = (byte)EnmBackflowActNo.ENM_BACKFLOW_ACT_DAILY_AWARD;
            info.astActList[0].bActStatus = MACROS_COMM_MACRO.ENM_BACKFLOW_ACT_STATUS_OPEN;
            for (int gift = 1; gift <= 2; gift++)
            {
                BackflowDailyAwardItem item = info.stDailyAwardAct.astDailyAwardItemList[info.stDailyAwardAct.bItemCnt++];
                item.iSeq = gift;
                item.bIsFinished = (byte)(gift == 1 ? 1 : 0);
                item.bIsAwarded = (byte)(m_ReturnGiftsClaimed.Contains(Tuple.Create(session.m_Role.ullUID, gift)) ? 1 : 0);
            }
        }

        /// <summary>The key of a welfare award of that type: its day, minutes, level or the seal's level.</summary>
        private static int BenefitKey(byte type, AwardKeyInfo key)
        {
            switch ((pelnelix.BenefitTabType)type)
            {
                case pelnelix.BenefitTabType.BENEFIT_TYPE_DAILY_SIGNIN:
                    return key.stSignIn.iDay;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_ONLINE_TIME:
                    return key.iOnlineTimeGrade;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_REACH_LEVEL:
                    return key.iRoleLevelGrade;
            }
            return key.iLevelSealGrade;
        }

        /// <summary>
        /// Which grids of the bag are locked (2410): OpenBagSlots open, then LockedBagSlots locked.
        /// </summary>
        private static CSPKG BagSlots()
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_BAG_SLOT_LOCK_INFO);
            CSNotifyBagSlotLockInfo slots = notify.stBody.stCSNotifyBagSlotLockInfo;
            slots.iBag = (short)EnmBagType.BAG_TYPE_PROP;
            slots.iLockSlotNum = OpenBagSlots + LockedBagSlots;
            for (int i = OpenBagSlots; i < slots.iLockSlotNum; i++)
            {
                slots.aiLockSlot[i] = 1;
            }
            return notify;
        }

        /// <summary>
        /// The treasure-bag exchange running from a day ago for a week (6732), its exchanges ms_TreasureBagExchanges.
        /// </summary>
        private static CSPKG TreasureBag(CSPKG rsp)
        {
            CSResOpenTjbdExchangeTag bag = rsp.stBody.stCSResOpenTjbdExchangeTag;
            bag.MainTitle = StringUtility.StringToUTF8Bytes("Treasure bag");
            bag.SubTitle = StringUtility.StringToUTF8Bytes("Exchange");
            bag.Url = StringUtility.StringToUTF8Bytes(string.Empty);
            bag.dwStartTime = (uint)DateTimeOffset.UtcNow.AddDays(-1).ToUnixTimeSeconds();
            bag.dwEndTime = (uint)DateTimeOffset.UtcNow.AddDays(6).ToUnixTimeSeconds();
            foreach (int[] entry in ms_TreasureBagExchanges)
            {
                TjbdExchangeInfo exchange = bag.astExcInfo[bag.bCnt++];
                exchange.iSeq = entry[0];
                exchange.iPlayerLeftCnt = 1;
                exchange.bSrcItemCount = 1;
                exchange.astSrcItemList[0].iItemNo = entry[1];
                exchange.astSrcItemList[0].iItemNum = entry[2];
                exchange.bDstItemCount = 1;
                exchange.astDstItemList[0].iItemNo = entry[3];
                exchange.astDstItemList[0].iItemNum = 1;
            }
            return rsp;
        }

        /// <summary>
        /// The king statue's wishes (8106): the next one is free, the others cost silver, three a day.
        /// </summary>
        private static CSPKG StatuaryWish()
        {
            CSPKG notify = Notify(EnmCmdID.CS_STATUARY_RES_NOTIFY_WISH_CONSUME_MONEY);
            CSNoitfyStatuaryWishConsumeMoney wish = notify.stBody.stCSNoitfyStatuaryWishConsumeMoney;
            wish.bIsNextWishFree = 1;
            wish.bConsumeType = (byte)EnmMoneyType.ENM_MONEY_TYPE_SILVER;
            wish.iMaxWishNumPerDay = 3;
            return notify;
        }

        /// <summary>
        /// How many grids of the warehouse are open (2486).
        /// </summary>
        private static CSPKG BankSlots()
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_BANK_SLOT_NUM);
            notify.stBody.stCSNotifyOpenBankSlot.iTotalOpenNum = OpenBankSlots;
            return notify;
        }

        /// <summary>
        /// The role's mounts (6001), ms_Rides, each with its own id from 1; the first is the one ridden.
        /// </summary>
        private static CSPKG Rides()
        {
            CSPKG notify = Notify(EnmCmdID.CS_SYNC_RIDE_INFO);
            CSSyncRideInfo rides = notify.stBody.stCSSyncRideInfo;
            rides.bType = (byte)ENMSyncRideType.ENM_SYNC_RIDE_COVER_TYPE;
            rides.ullMajorRide = 1;
            foreach (ushort kind in ms_Rides)
            {
                net.RideInfo ride = rides.stRideInfo[rides.bRideCnt];
                ride.ullRideGID = ++rides.bRideCnt;
                ride.szRideName = StringUtility.StringToUTF8Bytes("Mount " + rides.bRideCnt);
                ride.iRideID = kind;
                ride.bGeneration = 1;
            }
            return notify;
        }

        /// <summary>
        /// A country as this server keeps it, with no treasury and no allies: nobody else plays here, so the role
        /// that asks about its own country is that country's king; another country has none.
        /// </summary>
        private static CSPKG Country(CSPKG req, Session session)
        {
            CSPKG rsp = Reply(req, EnmCmdID.CS_COUNTRY_RES_GET_COUNTRY_INFO);
            CountryDataForClient country = rsp.stBody.stResGetCountryInfo.stCountryData;
            country.bCountryID = req.stBody.stReqGetCountryInfo.bCountryID;
            if (session.m_Role != null && country.bCountryID == session.m_Role.bCountryID)
            {
                country.szKingName = session.m_Role.szRolename;
                country.bKingGender = session.m_Role.bGender;
                CountryOfficialInfoForClient king = country.stCountryOfficialInfos.astCountryOfficialList[country.stCountryOfficialInfos.bOfficialNum++];
                king.bOfficialID = (byte)ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_KING;
                king.szRoleName = session.m_Role.szRolename;
                king.ullRoleID = session.m_Role.ullUID;
            }
            return rsp;
        }

        /// <summary>
        /// The move (1102) that pkg carries: onto the map, in the dungeon (0: none), at the start position, on the
        /// country's side; where a role stands is not kept, so every move lands there.
        /// </summary>
        private CSPKG MovedToStart(CSPKG pkg, uint map, int country, uint dungeon = 0)
        {
            CSNotifyChangeMap moved = pkg.stBody.stCSNotifyChangeMap;
            moved.dwMapStaticID = map;
            moved.dwPWorldID = dungeon;
            moved.nPosition.x = m_StartPos[1];
            moved.nPosition.z = m_StartPos[2];
            moved.iCountryID = country;
            return pkg;
        }

        /// <summary>Whether the country is a side of the war on (under m_Lock).</summary>
        private bool InWar(int country)
        {
            return m_War != null && (country == m_War.bAttack || country == m_War.bDefence);
        }

        /// <summary>
        /// The war on begins (state 1) or ends (2, the war then over): the roles of its two countries are told its
        /// result at its end (4008, the defender winning), the wars on (4086) and its state (4057), a role in its field
        /// first taken out of it (1102); the other roles in the game, the wars on.
        /// </summary>
        private void TellWar(sbyte state)
        {
            List<CSPKG> told = new List<CSPKG>();
            CSPKG wars = Notify(EnmCmdID.CS_RES_ALL_WAR_STATE);
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_WAR_STATE);
            List<Session> roles;
            List<Session> sides;
            lock (m_Lock)
            {
                notify.stBody.stCSNotifyWarState.iState = state;
                notify.stBody.stCSNotifyWarState.bAttackCountry = (byte)m_War.bAttack;
                notify.stBody.stCSNotifyWarState.bTargetCountry = (byte)m_War.bDefence;
                roles = m_Sessions.FindAll(s => s.m_Role != null);
                sides = roles.FindAll(s => InWar(s.m_Role.bCountryID));
                if (state == 1)
                {
                    wars.stBody.CSResAllWarState.stSimpleWarInfo[wars.stBody.CSResAllWarState.iCnt++] = m_War;
                }
                else
                {
                    CSPKG result = Notify(EnmCmdID.CS_NOTIFY_WAR_RESULT);
                    result.stBody.stCSNotifyWarResult.bWinCountry = (byte)m_War.bDefence;
                    result.stBody.stCSNotifyWarResult.bAttCountry = (byte)m_War.bAttack;
                    result.stBody.stCSNotifyWarResult.bDefCountry = (byte)m_War.bDefence;
                    told.Add(result);
                    m_War = null;
                }
            }
            told.Add(wars);
            told.Add(notify);
            foreach (Session role in roles)
            {
                if (state == 2 && role.m_InWarField)
                {
                    // Out of the field, back home.
                    role.m_InWarField = false;
                    WriteIfOpen(role.m_Stream, MovedToStart(Notify(EnmCmdID.CS_NOTIFY_CHANGE_MAP), (uint)m_StartPos[0], role.m_Role.bCountryID));
                }
                WriteIfOpen(role.m_Stream, sides.Contains(role) ? told.ToArray() : new CSPKG[] { wars });
            }
        }

        /// <summary>The battle in the war's field (4061): the defender (camp 2) holds its four bosses, whole.</summary>
        private static CSPKG WarBattle()
        {
            CSPKG battle = Notify(EnmCmdID.CS_RES_CUR_BATTLE_INFO);
            for (int i = 0; i < ms_WarFieldBosses.Length; i++)
            {
                battle.stBody.stCSResCurBattleInfo.stWarBoss[i].iNpcNO = ms_WarFieldBosses[i];
                battle.stBody.stCSResCurBattleInfo.stWarBoss[i].bCamp = 2;
                battle.stBody.stCSResCurBattleInfo.stWarBoss[i].iBloodRatio = 100;
            }
            return battle;
        }

        /// <summary>
        /// The items of the bag (2405), ms_BagItems, and the worn equipment, ms_WornItems, each with its own id.
        /// </summary>
        private static CSPKG BagItems()
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_CLIENT_ITEMS);
            CSNotifyBagItemChange list = notify.stBody.stCSNotifyItems.stItemList;
            foreach (int[] entry in ms_BagItems)
            {
                CSItemDetail item = list.astItemDetail[list.iNum];
                item.wBagType = (short)EnmBagType.BAG_TYPE_PROP;
                item.bGrid = (short)list.iNum;
                item.stBaseAttr.dwItemNo = (uint)entry[0];
                item.stBaseAttr.chSelectType = (sbyte)entry[1];
                item.stBaseAttr.stDataDetail.construct(entry[1]);
                if (entry[1] == (int)EnmItemType.ITEM_TYPE_EQUIP)
                {
                    item.stBaseAttr.stDataDetail.stEquipDataDetail.bStoneAttrExist = 1;
                    item.stBaseAttr.stDataDetail.stEquipDataDetail.stStoneAttr.bHoleNum = EquipHoles;
                }
                item.stBaseAttr.iCount = entry[2];
                item.stBaseAttr.bColor = (byte)entry[3];
                item.stBaseAttr.ullItemGID = (ulong)(++list.iNum);
            }
            foreach (int[] entry in ms_WornItems)
            {
                CSItemDetail item = list.astItemDetail[list.iNum];
                item.wBagType = (short)EnmBagType.BAG_TYPE_EQUIP;
                item.bGrid = (short)entry[1];
                item.stBaseAttr.dwItemNo = (uint)entry[0];
                item.stBaseAttr.chSelectType = (sbyte)EnmItemType.ITEM_TYPE_EQUIP;
                item.stBaseAttr.stDataDetail.construct((long)EnmItemType.ITEM_TYPE_EQUIP);
                CSEquipDetail equip = item.stBaseAttr.stDataDetail.stEquipDataDetail;
                equip.bAddStarAttrExist = 1;
                equip.stAddStarAttr.bCurrStar = (byte)entry[3];
                equip.bStoneAttrExist = 1;
                equip.stStoneAttr.bHoleNum = EquipHoles;
                equip.stStoneAttr.bStoneNum = 1;
                equip.stStoneAttr.astStone[0].dwItemNo = (uint)entry[4];
                equip.stStoneAttr.astStone[0].bHoleNo = (byte)entry[5];
                item.stBaseAttr.iCount = 1;
                item.stBaseAttr.bColor = (byte)entry[2];
                item.stBaseAttr.ullItemGID = (ulong)(++list.iNum);
            }
            return notify;
        }

        /// <summary>
        /// The hero's equipment suites (2432): WornSuite, which its worn pieces make.
        /// </summary>
        private static CSPKG EquipSuites()
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_EQUIP_SUITE_INFO);
            CSNotifyEquipSuiteInfo suites = notify.stBody.stCSNotifyEquipSuiteInfo;
            suites.aiSuiteID[suites.bSuiteNum++] = WornSuite;
            return notify;
        }

        /// <summary>
        /// The family cup's status (11010), as a role entering the game is told it: families are applying.
        /// </summary>
        private static CSPKG FamilyCupStatus()
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_FAMILY_CUP_STATUS);
            notify.stBody.stCSNotifyFamilyCupStatus.bState = (byte)EnmFamilyCupClientStatus.ENM_FAMILY_CUP_CLIENT_STATUS_ENROLL;
            return notify;
        }

        /// <summary>
        /// The cities of the role's country (1525): the one its family holds.
        /// </summary>
        private static CSPKG HeldCity(Session session, ClientFamilyInfo family)
        {
            CSPKG notify = Notify(EnmCmdID.CS_COUNTRY_NOTIFY_UPDATE_CITY_DATA);
            CountryCityDataForClient cities = notify.stBody.stNotifyUpdateCityData.stCountryCityData;
            cities.bCountryID = session.m_Role.bCountryID;
            OccupyCityData city = cities.astOccupyCityData[cities.bOccupyCityNum++];
            city.iMapID = family.iOccupyMapID;
            city.ullOccupyFamilyGID = family.ullFamilyGID;
            city.szOccupyFamilyName = family.szName;
            city.ullMasterRoleID = family.ullMasterRoleID;
            city.szMasterRoleName = family.szMasterRoleName;
            return notify;
        }

        /// <summary>
        /// The stand-in's calendar for the city war of forecast, run at once: CityWarBetMilliseconds after the forecast the
        /// bets close and the war begins (3433, 3401), the bidder commanding its family (4048); CityWarMilliseconds later it
        /// ends, the holder keeping the city (3424), the command is taken back (4048) and a role in the field leaves it (1104).
        /// </summary>
        private void CityWar(NetworkStream stream, CSForecastCityWar forecast, Session session)
        {
            CSPKG betsClosed = Notify(EnmCmdID.CS_END_FORECAST_CITY_WAR);
            betsClosed.stBody.stCSEndForecastCityWar.ullBetID = forecast.ullBetID;
            betsClosed.stBody.stCSEndForecastCityWar.iMapID = forecast.iCityID;
            CSPKG start = Notify(EnmCmdID.CS_NOTIFY_CITY_WAR_START);
            start.stBody.stCSNotifyCityWarStart.iMapID = forecast.iCityID;
            start.stBody.stCSNotifyCityWarStart.iLeftTime = CityWarMilliseconds / 1000;
            start.stBody.stCSNotifyCityWarStart.szAttackFamilyName = forecast.szAttackFamilyName;
            start.stBody.stCSNotifyCityWarStart.szDefenceFamilyName = forecast.szDefenceFamilyName;
            CSPKG commanding = Notify(EnmCmdID.CS_NOTIFY_COMMAND_STATE);
            commanding.stBody.stCSNotifyCommandState.bState = 1;
            CSPKG end = Notify(EnmCmdID.CS_NOTIFY_CITY_WAR_END);
            end.stBody.stCSNotifyCityWarEnd.iMapID = forecast.iCityID;
            end.stBody.stCSNotifyCityWarEnd.ullWinFamilyID = forecast.ullDefenceFamilyGID;
            CSPKG dismissed = Notify(EnmCmdID.CS_NOTIFY_COMMAND_STATE);
            dismissed.stBody.stCSNotifyCommandState.bState = 2;
            CSPKG left = MovedToStart(Notify(EnmCmdID.CS_NOTIFY_CHANGE_MAP), (uint)forecast.iCityID, forecast.iCountryID);
            System.Threading.Tasks.Task.Delay(CityWarBetMilliseconds).ContinueWith(begun =>
            {
                WriteIfOpen(stream, betsClosed, start, commanding);
                System.Threading.Tasks.Task.Delay(CityWarMilliseconds).ContinueWith(ended =>
                {
                    WriteIfOpen(stream, end, dismissed);
                    if (session.m_InCityWarField)
                    {
                        session.m_InCityWarField = false;
                        WriteIfOpen(stream, left);
                    }
                });
            });
        }

        /// <summary>
        /// The family's change (3003) that its share of the fund, from the city it holds, is due.
        /// </summary>
        private static CSPKG FundShareDue()
        {
            return FamilyAward(Notify(EnmCmdID.CS_NOTIFY_FAMILY_INFO_UPDATE),
                ENMFamilyBaseAttr.ENM_FAMILY_BASE_ATTR_ALLOCFUND_AWARD, EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD);
        }

        /// <summary>
        /// The family's change (3003) pkg carries: that award now in that state.
        /// </summary>
        private static CSPKG FamilyAward(CSPKG pkg, ENMFamilyBaseAttr award, EnmFamilyActAwardStat state)
        {
            FamilyBaseAttr attrs = pkg.stBody.stCSNotifyFamilyInfoUpdate.stBaseAttr;
            FamilyBaseAttrPair pair = attrs.astAttrPair[attrs.bAttrNum++];
            pair.bType = (byte)award;
            pair.stValue.bValue = (byte)state;
            return pkg;
        }

        /// <summary>
        /// The SGZ cities' status (15325), as a role entering the game is told it: SgzCity readies for its battle.
        /// </summary>
        private static CSPKG SgzCityStatus()
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_SGZ_CITY_STATUS);
            notify.stBody.stCSNotifySgzCityStatus.iCityCnt = 1;
            notify.stBody.stCSNotifySgzCityStatus.astCityStatus[0].iCityID = SgzCity;
            notify.stBody.stCSNotifySgzCityStatus.astCityStatus[0].bStatus = 1;
            return notify;
        }

        /// <summary>
        /// The emperor contest's status (6204) in that state: the country whose bid began it attacks the imperial city,
        /// held by the neutral side, from now for EmperorContestSeconds.
        /// </summary>
        private CSPKG EmperorStatus(EnmEmpStatus status)
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_EMPEROR_STATUS);
            notify.stBody.stCSNotifyEmperorStatus.iStatus = (int)status;
            notify.stBody.stCSNotifyEmperorStatus.iAttackCountryID = m_EmperorAttacker;
            notify.stBody.stCSNotifyEmperorStatus.iDefenceCountryID = (int)ENMCountryID.ENM_CID_ZHONGLIQU;
            notify.stBody.stCSNotifyEmperorStatus.iBattleStartTime = (int)DateTimeOffset.UtcNow.ToUnixTimeSeconds();
            notify.stBody.stCSNotifyEmperorStatus.iBattleEndTime = notify.stBody.stCSNotifyEmperorStatus.iBattleStartTime + EmperorContestSeconds;
            return notify;
        }

        /// <summary>
        /// The value of the next attribute of pkg, the hero's change (1034) of the role of session, keyed by key.
        /// </summary>
        private static ActorBaseAttrValue HeroAttr(CSPKG pkg, Session session, int key)
        {
            pkg.stBody.stCSNotifyActorProp.dwPlayerID = (uint)session.m_PlayerID;
            return Attr(pkg.stBody.stCSNotifyActorProp.stActorProp, key);
        }

        /// <summary>
        /// The value of the next attribute of prop, keyed by key.
        /// </summary>
        private static ActorBaseAttrValue Attr(CuttingRoleBaseInfo prop, int key)
        {
            ActorBaseAttrPair pair = prop.astAttr[prop.bTotal++];
            pair.nType = (short)key;
            return pair.stValue;
        }

        /// <summary>
        /// The one ranking kept here (5706), the roles by level (ENM_RANK_TYPE_REAL_TIME_ROLE_LEVEL) in the asker's
        /// country, with as many rows as there are roles in the country and in the world.
        /// </summary>
        private CSPKG RankDesc(CSPKG pkg, Session session)
        {
            CSResGetRankDesc descs = pkg.stBody.stCSResGetRankDesc;
            RankDesc desc = descs.astRankDescList[descs.nCnt++];
            desc.dwRankType = MACROS_COMM_MACRO.ENM_RANK_TYPE_REAL_TIME_ROLE_LEVEL;
            desc.szRankName = StringUtility.StringToUTF8Bytes("Level");
            desc.szClassName = StringUtility.StringToUTF8Bytes("Roles");
            desc.szRankTips = StringUtility.StringToUTF8Bytes(string.Empty);
            desc.bRankScope = MACROS_COMM_MACRO.ENM_RANK_SCOPE_COUNTRY;
            desc.aRecordNumList[0] = (uint)Ranked(session, MACROS_COMM_MACRO.ENM_RANK_SCOPE_COUNTRY).Count;
            desc.aRecordNumList[1] = (uint)Ranked(session, MACROS_COMM_MACRO.ENM_RANK_SCOPE_WORLD).Count;
            return pkg;
        }

        /// <summary>
        /// The rows asked of a ranking (5708): the roles kept, of the asker's country or of the world, by level, each
        /// its name and level.
        /// </summary>
        private CSPKG RankData(CSPKG req, Session session)
        {
            CSReqGetRankData ask = req.stBody.stCSReqGetRankData;
            CSPKG rsp = Reply(req, EnmCmdID.CS_RES_GET_RANK_DATA);
            CSResGetRankData data = rsp.stBody.stCSResGetRankData;
            data.dwRankType = ask.dwRankType;
            data.bRankScope = ask.bRankScope;
            data.nStartIdx = ask.nStartIdx;
            data.bTitleCnt = 2;
            data.aszTitleList[0] = StringUtility.StringToUTF8Bytes("Name");
            data.aszValueType[0] = MACROS_COMM_MACRO.ENM_RANK_VALUE_TYPE_BRIEFROLE;
            data.aszTitleList[1] = StringUtility.StringToUTF8Bytes("Level");
            data.aszValueType[1] = MACROS_COMM_MACRO.ENM_RANK_VALUE_TYPE_NUM;
            List<RoleListBriefData> ranked = Ranked(session, ask.bRankScope);
            for (int i = ask.nStartIdx; i < ranked.Count && data.nRankDataNum < ask.nNum && data.nRankDataNum < data.astRankDataList.Length; i++)
            {
                RankData row = data.astRankDataList[data.nRankDataNum++];
                row.bCnt = 2;
                row.astRankValueList[0].bType = MACROS_COMM_MACRO.ENM_RANK_VALUE_TYPE_BRIEFROLE;
                row.astRankValueList[0].stValue.construct(MACROS_COMM_MACRO.ENM_RANK_VALUE_TYPE_BRIEFROLE);
                row.astRankValueList[0].stValue.brValue.ullRoleID = ranked[i].ullUID;
                row.astRankValueList[0].stValue.brValue.szRoleName = ranked[i].szRolename;
                row.astRankValueList[1].bType = MACROS_COMM_MACRO.ENM_RANK_VALUE_TYPE_NUM;
                row.astRankValueList[1].stValue.ullValue = (ulong)ranked[i].iLevel;
                if (session.m_Role != null && ranked[i].ullUID == session.m_Role.ullUID)
                {
                    data.nCurrRank = (ushort)(i + 1);
                }
            }
            return rsp;
        }

        // The teams recruiting, one a leading role.
        private readonly List<CSRecruitTeamNode> m_Recruits = new List<CSRecruitTeamNode>();

        /// <summary>A lucky-money envelope kept: what it shows, its range, its sender and the sender's country, and who has opened it.</summary>
        private class Bonus
        {
            public BonusDisplayInfo m_Info = new BonusDisplayInfo();
            public byte m_RangeType;
            public ulong m_SenderID;
            public byte m_CountryID;
            public List<ulong> m_Openers = new List<ulong>();
        }

        private readonly List<Bonus> m_Bonuses = new List<Bonus>();

        private void KeepBonus(CSReqSendBonus send, Session session)
        {
            if (session.m_Role == null)
            {
                return;
            }
            Bonus bonus = new Bonus();
            bonus.m_Info.ullBonusGID = (ulong)m_Bonuses.Count + 1;
            bonus.m_Info.bBonusStat = (byte)EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN;
            bonus.m_Info.szSenderRoleName = session.m_Role.szRolename;
            bonus.m_Info.iBonusValue = send.iBonusValue;
            bonus.m_Info.wPortionNum = send.wBonusPortionNum;
            bonus.m_Info.szBonusDescription = send.szBonusDescription;
            bonus.m_RangeType = send.bRangeType;
            bonus.m_SenderID = session.m_Role.ullUID;
            bonus.m_CountryID = session.m_Role.bCountryID;
            m_Bonuses.Add(bonus);
            m_Log.WriteLine("lucky money {0} of {1} in {2} shares kept for country {3}", bonus.m_Info.ullBonusGID, send.iBonusValue, send.wBonusPortionNum, bonus.m_CountryID);
        }

        /// <summary>The envelopes kept for the session's country.</summary>
        private List<Bonus> CountryBonuses(Session session)
        {
            return m_Bonuses.FindAll(b => session.m_Role != null && b.m_CountryID == session.m_Role.bCountryID);
        }

        /// <summary>How many envelopes others of its country sent the session's role has yet to open (9420).</summary>
        private CSPKG BonusNum(Session session)
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_MY_BONUS_NUM);
            lock (m_Lock)
            {
                notify.stBody.stCSNotifyMyBonusNum.iNum = CountryBonuses(session).FindAll(b => b.m_SenderID != session.m_Role.ullUID && !b.m_Openers.Contains(session.m_Role.ullUID)).Count;
            }
            return notify;
        }

        // Whom each role (by id) keeps as friends and on its black list, by role id.
        private readonly Dictionary<ulong, List<ulong>> m_Friends = new Dictionary<ulong, List<ulong>>();
        private readonly Dictionary<ulong, List<ulong>> m_Blacks = new Dictionary<ulong, List<ulong>>();

        /// <summary>The roles the session's role keeps in relations, after adding or removing that one.</summary>
        private List<ulong> Relate(Dictionary<ulong, List<ulong>> relations, Session session, ulong roleID, bool add)
        {
            List<ulong> related;
            if (!relations.TryGetValue(session.m_Role.ullUID, out related))
            {
                related = relations[session.m_Role.ullUID] = new List<ulong>();
            }
            related.Remove(roleID);
            if (add)
            {
                related.Add(roleID);
            }
            return related;
        }

        /// <summary>The role's friends (7613) and black list (7614), as a role entering the game is told them.</summary>
        private void Relations(NetworkStream stream, Session session)
        {
            CSPKG friends = Notify(EnmCmdID.CS_NOTIFY_FRIEND_LIST_INFO);
            CSNotifyFriendListInfo friendList = friends.stBody.stCSNotifyFriendListInfo;
            foreach (RoleListBriefData role in Relate(m_Friends, session, 0, false).ConvertAll(RoleByID).FindAll(r => r != null))
            {
                Friend(friendList.astFriendInfo[friendList.iFriendCnt++], role);
            }
            Write(stream, friends);
            CSPKG blacks = Notify(EnmCmdID.CS_NOTIFY_BLACK_PLAYER_INFO);
            CSNotifyBlackPlayerInfo blackList = blacks.stBody.stCSNotifyBlackPlayerInfo;
            foreach (RoleListBriefData role in Relate(m_Blacks, session, 0, false).ConvertAll(RoleByID).FindAll(r => r != null))
            {
                Black(blackList.astBlackPlayerInfo[blackList.iBlackPlayerCnt++], role);
            }
            Write(stream, blacks);
        }

        private static void Friend(CSOneFriendInfo friend, RoleListBriefData role)
        {
            friend.ullRoleID = role.ullUID;
            friend.szName = role.szRolename;
            friend.iLevel = (short)role.iLevel;
            friend.bGender = role.bGender;
            friend.bCountryID = role.bCountryID;
            friend.iCharacterType = role.iCharacterType;
        }

        private static void Black(CSOneBlackPlayerInfo black, RoleListBriefData role)
        {
            black.ullRoleID = role.ullUID;
            black.szRoleName = role.szRolename;
            black.iLevel = (short)role.iLevel;
            black.bGender = role.bGender;
            black.bCountryID = role.bCountryID;
            black.iCharacterType = role.iCharacterType;
        }

        private RoleListBriefData RoleByID(ulong roleID)
        {
            foreach (List<RoleListBriefData> roles in m_Roles.Values)
            {
                RoleListBriefData role = roles.Find(r => r.ullUID == roleID);
                if (role != null)
                {
                    return role;
                }
            }
            return null;
        }

        /// <summary>The roles kept, of the session's country (scope 1) or all, the highest level first.</summary>
        private List<RoleListBriefData> Ranked(Session session, int scope)
        {
            List<RoleListBriefData> ranked = new List<RoleListBriefData>();
            foreach (List<RoleListBriefData> roles in m_Roles.Values)
            {
                ranked.AddRange(roles.FindAll(r => scope != MACROS_COMM_MACRO.ENM_RANK_SCOPE_COUNTRY || (session.m_Role != null && r.bCountryID == session.m_Role.bCountryID)));
            }
            ranked.Sort((a, b) => b.iLevel.CompareTo(a.iLevel));
            return ranked;
        }

        private List<RoleListBriefData> Roles(Session session)
        {
            List<RoleListBriefData> roles;
            return m_Roles.TryGetValue(session.m_PlayerID, out roles) ? roles : new List<RoleListBriefData>();
        }

        /// <summary>
        /// A tracked request (dwCliSeq set) waits for its reply: the command named like it with
        /// RES or RSP for REQ. It gets that body empty, which is success; no such body, no reply.
        /// </summary>
        private static CSPKG EmptyReply(CSPKG req)
        {
            string name = CmdName(req.stHead.dwCmdID);
            foreach (string kind in new string[] { "_RES_", "_RSP_" })
            {
                EnmCmdID cmd;
                if (name.Contains("_REQ_") && Enum.TryParse(name.Replace("_REQ_", kind), out cmd))
                {
                    CSPKG rsp = Reply(req, cmd);
                    if (BodyType(rsp.stBody) != "none")
                    {
                        return rsp;
                    }
                }
            }
            return null;
        }

        private static CSPKG Notify(EnmCmdID cmd)
        {
            CSPKG notify = new CSPKG();
            notify.stHead.dwCmdID = (uint)cmd;
            notify.stHead.wVersion = (ushort)CSPKG.CURRVERSION;
            notify.stBody.construct((long)cmd);
            return notify;
        }

        private static CSPKG Reply(CSPKG req, EnmCmdID cmd)
        {
            CSPKG rsp = Notify(cmd);
            rsp.stHead.dwCliSeq = req.stHead.dwCliSeq;
            return rsp;
        }

        private void Write(NetworkStream stream, CSPKG rsp)
        {
            byte[] buffer = new byte[PackageBufferLength];
            TdrWriteBuf writer = new TdrWriteBuf(ref buffer, buffer.Length);
            TdrError.ErrorType ret = rsp.pack(ref writer, 0);
            m_Log.WriteLine("send {0} {1} {2}{3}", rsp.stHead.dwCmdID, CmdName(rsp.stHead.dwCmdID), BodyType(rsp.stBody),
                ret == TdrError.ErrorType.TDR_NO_ERROR ? "" : " encode error " + ret);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return;
            }
            byte[] packet = Apollo.ApolloConnector.Frame(writer.getBeginPtr(), writer.getUsedSize());
            // A gather's end and the book-snatching's later notices are written from another thread.
            lock (stream)
            {
                stream.Write(packet, 0, packet.Length);
            }
        }

        private static string CmdName(uint cmdID)
        {
            return Enum.IsDefined(typeof(EnmCmdID), (int)cmdID) ? ((EnmCmdID)cmdID).ToString() : "unknown";
        }

        /// <summary>
        /// The type of the one body member a decoded or constructed package holds, or "none".
        /// </summary>
        private static string BodyType(CSMsgBody body)
        {
            foreach (FieldInfo field in ms_BodyFields)
            {
                object member = field.GetValue(body);
                if (member != null)
                {
                    return member.GetType().Name;
                }
            }
            return "none";
        }
    }
}
