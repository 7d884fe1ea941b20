// Stand-in for the Crestron runtime: namespaces that the modules only name in a using directive.
namespace Crestron.SimplSharp.CrestronIO { internal static class NamespaceMarker { } }
namespace Crestron.SimplSharp.Reflection { internal static class NamespaceMarker { } }
namespace Crestron.SimplSharpPro { internal static class NamespaceMarker { } }
namespace Crestron.SimplSharpPro.CrestronThread { internal static class NamespaceMarker { } }
namespace Crestron.SimplSharpPro.Diagnostics { internal static class NamespaceMarker { } }
namespace Crestron.SimplSharpPro.DeviceSupport { internal static class NamespaceMarker { } }
namespace Crestron.SimplSharpPro.Lighting { internal static class NamespaceMarker { } }
namespace Crestron.SimplSharpPro.Fusion { internal static class NamespaceMarker { } }
namespace Crestron.SimplSharpPro.Cameras { internal static class NamespaceMarker { } }
namespace Crestron.SimplSharpPro.UI { internal static class NamespaceMarker { } }
