// Stand-in for the game's account and game server: a plain loopback server answering the sign-in, role and enter-game requests.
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
    /// told apart by the sign-in's device id; their roles are kept in memory until the server stops.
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
        // Open grids of the bag (the first two pages; the third is shown locked) and of the warehouse.
        private const int OpenBagSlots = 32;
        private const int LockedBagSlots = 16;
        private const int OpenBankSlots = 16;
        // What every role carries in its bag, one stack a grid from grid 0: item number, goods (1) or
        // equipment (2), count and colour; the item tables hold these numbers. Equipment has
        // EquipHoles gem holes.
        private const int EquipHoles = 2;
        private static readonly int[][] ms_BagItems =
        {
            new int[] { 10001, 1, 5, 1 }, new int[] { 10002, 1, 2, 2 }, new int[] { 10005, 1, 2, 2 },
            new int[] { 10003, 1, 3, 1 }, new int[] { 10004, 1, 1, 3 }, new int[] { 20001, 2, 1, 4 }, new int[] { 20002, 2, 1, 5 },
            new int[] { 110812, 1, 2, 1 },
        };
        private static readonly string[] ms_Surnames = { "趙", "錢", "孫", "李", "周", "吳", "鄭", "王" };
        private static readonly string[] ms_MaleGivenNames = { "雲", "飛", "龍", "武", "傑", "強", "義", "翔" };
        private static readonly string[] ms_FemaleGivenNames = { "月", "雪", "婷", "芳", "玲", "燕", "蓉", "霞" };

        private static readonly FieldInfo[] ms_BodyFields = typeof(CSMsgBody).GetFields(BindingFlags.Public | BindingFlags.Instance);

        private class Session
        {
            public int m_PlayerID;
            public RoleListBriefData m_Role;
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
        private ulong m_LastRoleID;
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
                byte[] data;
                while ((data = Apollo.ApolloConnector.ReadPacket(stream)) != null)
                {
                    int len = data.Length;
                    CSPKG req = new CSPKG();
                    TdrReadBuf reader = new TdrReadBuf(ref data, len);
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
                    }
                    if (rsp != null && rsp.stHead.dwCmdID == (uint)EnmCmdID.CS_RES_ROLE_LOGIN)
                    {
                        Write(stream, ActorProp(session));
                        Write(stream, BagSlots());
                        Write(stream, BagItems());
                        Write(stream, BankSlots());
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
            lock (m_Lock)
            {
                m_Clients.Remove(client);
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
                        string device = StringUtility.UTF8BytesToString(ref req.stBody.stCSReqAccLogin.szDeviceID);
                        if (!m_Players.TryGetValue(device, out session.m_PlayerID))
                        {
                            session.m_PlayerID = m_Players.Count + 1;
                            m_Players[device] = session.m_PlayerID;
                            m_Roles[session.m_PlayerID] = new List<RoleListBriefData>();
                        }
                        rsp = Reply(req, EnmCmdID.CS_RES_ACC_LOGIN);
                        rsp.stBody.stCSResAccLogin.iPlayerID = session.m_PlayerID;
                        rsp.stBody.stCSResAccLogin.bTotalCountryNum = (byte)MACROS_COMM_MACRO.MAX_COUNTRY_NUM;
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
                    case EnmCmdID.CS_REQ_FIN_CHANGE_MAP:
                        return Reply(req, EnmCmdID.CS_RES_FIN_CHANGE_MAP);
                    case EnmCmdID.CS_REQ_CMP_TIME:
                        rsp = Reply(req, EnmCmdID.CS_RES_CMP_TIME);
                        DateTimeOffset now = DateTimeOffset.UtcNow;
                        rsp.stBody.stCSResCmpTime.m_dwSecSvr = (uint)now.ToUnixTimeSeconds();
                        rsp.stBody.stCSResCmpTime.m_dwMicroSecSvr = (uint)now.Millisecond;
                        rsp.stBody.stCSResCmpTime.m_dwSec = req.stBody.stCSReqCmpTime.m_dwSec;
                        rsp.stBody.stCSResCmpTime.m_dwMicroSec = req.stBody.stCSReqCmpTime.m_dwMicroSec;
                        return rsp;
                }
                return req.stHead.dwCliSeq != 0 ? EmptyReply(req) : null;
            }
        }

        private string RandomName(string[] givenNames)
        {
            return ms_Surnames[m_Random.Next(ms_Surnames.Length)] + givenNames[m_Random.Next(givenNames.Length)]
                + givenNames[m_Random.Next(givenNames.Length)];
        }

        /// <summary>
        /// The hero's own attributes (1034), by their keys of MACROS_CUTTING_ACTOR_MACRO, from the role
        /// the session entered the game with.
        /// </summary>
        private static CSPKG ActorProp(Session session)
        {
            CSPKG notify = new CSPKG();
            notify.stHead.dwCmdID = (uint)EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR;
            notify.stHead.wVersion = (ushort)CSPKG.CURRVERSION;
            notify.stBody.construct((long)EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR);
            notify.stBody.stCSNotifyActorProp.dwPlayerID = (uint)session.m_PlayerID;
            CuttingRoleBaseInfo prop = notify.stBody.stCSNotifyActorProp.stActorProp;
            RoleListBriefData role = session.m_Role;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME).sValue = StringUtility.StringToUTF8Bytes(StringUtility.UTF8BytesToString(ref role.szRolename));
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL).iValue = role.iLevel;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_CHARACTER_TYPE).iValue = role.iCharacterType;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_GENDER).bValue = role.bGender;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY).bValue = role.bCountryID;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP).llValue = FullHPAndMP;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_MAXHP).llValue = FullHPAndMP;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_MP).llValue = FullHPAndMP;
            Attr(prop, MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_MAXMP).llValue = FullHPAndMP;
            return notify;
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
        /// How many grids of the warehouse are open (2486).
        /// </summary>
        private static CSPKG BankSlots()
        {
            CSPKG notify = Notify(EnmCmdID.CS_NOTIFY_BANK_SLOT_NUM);
            notify.stBody.stCSNotifyOpenBankSlot.iTotalOpenNum = OpenBankSlots;
            return notify;
        }

        /// <summary>
        /// The items of the bag (2405), ms_BagItems, each with its own id.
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
            return notify;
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
            CSPKG rsp = new CSPKG();
            rsp.stHead.dwCmdID = (uint)cmd;
            rsp.stHead.wVersion = (ushort)CSPKG.CURRVERSION;
            rsp.stHead.dwCliSeq = req.stHead.dwCliSeq;
            rsp.stBody.construct((long)cmd);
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
            int len = writer.getUsedSize();
            byte[] packet = Apollo.ApolloConnector.Frame(writer.getBeginPtr(), len);
            stream.Write(packet, 0, packet.Length);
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
