// The TDR runtime is the one in namespace net. Files reach it as Tsf4g.X, tss.X or tdr.X, and
// outside namespace net by the bare type name; these names lead all of them to the same types.
global using Tsf4g = net;
global using tss = net;
global using tdr = net;
global using TdrError = net.TdrError;
global using TdrReadBuf = net.TdrReadBuf;
global using TdrMetaType = net.TdrMetaType;
global using TdrTypeInfoAttribute = net.TdrTypeInfoAttribute;
global using tsf4g_csharp_interface = net.tsf4g_csharp_interface;
global using TdrWriteBuf = net.TdrWriteBuf;
global using TdrVisualBuf = net.TdrVisualBuf;
global using IPackable = net.IPackable;
global using IUnpackable = net.IUnpackable;
