// Stand-in for the Apollo Voice device library: every call succeeds (0) and nothing is recorded, played or sent.
public interface IApolloVoice
{
    void Init();
    int _CreateApolloVoiceEngine(string appId, string openId);
    void _DestoryApolloVoiceEngine();
    void _EnableLog(bool enable);
    void _SetMode(int mode);
    int _SetAuthkey(byte[] key, ushort length);
    int _SetServiceInfo(int ip0, int ip1, int ip2, int ip3, int port, int timeout);
    int _JoinRoom(string url1, string url2, string url3, long roomId, long roomKey, short memberId, string openId, int timeout);
    int _JoinBigRoom(string urls, int role, uint businessId, long roomId, long roomKey, short memberId, string openId, int timeout);
    int _GetJoinRoomResult();
    int _GetJoinRoomBigResult();
    void _QuitRoom(long roomId, short memberId, string openId);
    void _QuitBigRoom();
    int _OpenMic();
    int _CloseMic();
    int _OpenSpeaker();
    int _CloseSpeaker();
    int _TestMic();
    void _SetSpeakerVolume(int volume);
    int _GetMemberState(int[] members);
    float _GetLostRate();
    void _Pause();
    void _Resume();
    int _StartRecord(string path);
    int _StopRecord(bool autoSend);
    int _SendRecFile(string path);
    int _GetVoiceUploadState();
    int _GetFileID(byte[] fileId);
    float _GetOfflineFileTime();
    int _DownloadVoiceFile(string fileId, string path, bool autoPlay);
    int _GetVoiceDownloadState();
    int _PlayFile(string path);
    int _GetPlayFileState();
    int _DownMusicFile(string url, string path, int timeout);
    int _GetDownloadMusicFileState();
    void _QuitDownMusicFile();
    int _SetBGMPath(string path);
    int _StartBGMPlay();
    void _StopBGMPlay();
    void _PauseBGMPlay();
    void _ResumeBGMPlay();
    void _SetBGMVol(int volume);
    int _GetBGMPlayState();
}

public class ApolloVoice_lib : IApolloVoice
{
    public void Init() { }
    public int _CreateApolloVoiceEngine(string appId, string openId) { return 0; }
    public void _DestoryApolloVoiceEngine() { }
    public void _EnableLog(bool enable) { }
    public void _SetMode(int mode) { }
    public int _SetAuthkey(byte[] key, ushort length) { return 0; }
    public int _SetServiceInfo(int ip0, int ip1, int ip2, int ip3, int port, int timeout) { return 0; }
    public int _JoinRoom(string url1, string url2, string url3, long roomId, long roomKey, short memberId, string openId, int timeout) { return 0; }
    public int _JoinBigRoom(string urls, int role, uint businessId, long roomId, long roomKey, short memberId, string openId, int timeout) { return 0; }
    public int _GetJoinRoomResult() { return 0; }
    public int _GetJoinRoomBigResult() { return 0; }
    public void _QuitRoom(long roomId, short memberId, string openId) { }
    public void _QuitBigRoom() { }
    public int _OpenMic() { return 0; }
    public int _CloseMic() { return 0; }
    public int _OpenSpeaker() { return 0; }
    public int _CloseSpeaker() { return 0; }
    public int _TestMic() { return 0; }
    public void _SetSpeakerVolume(int volume) { }
    public int _GetMemberState(int[] members) { return 0; }
    public float _GetLostRate() { return 0f; }
    public void _Pause() { }
    public void _Resume() { }
    public int _StartRecord(string path) { return 0; }
    public int _StopRecord(bool autoSend) { return 0; }
    public int _SendRecFile(string path) { return 0; }
    public int _GetVoiceUploadState() { return 0; }
    public int _GetFileID(byte[] fileId) { return 0; }
    public float _GetOfflineFileTime() { return 0f; }
    public int _DownloadVoiceFile(string fileId, string path, bool autoPlay) { return 0; }
    public int _GetVoiceDownloadState() { return 0; }
    public int _PlayFile(string path) { return 0; }
    public int _GetPlayFileState() { return 0; }
    public int _DownMusicFile(string url, string path, int timeout) { return 0; }
    public int _GetDownloadMusicFileState() { return 0; }
    public void _QuitDownMusicFile() { }
    public int _SetBGMPath(string path) { return 0; }
    public int _StartBGMPlay() { return 0; }
    public void _StopBGMPlay() { }
    public void _PauseBGMPlay() { }
    public void _ResumeBGMPlay() { }
    public void _SetBGMVol(int volume) { }
    public int _GetBGMPlayState() { return 0; }
}
