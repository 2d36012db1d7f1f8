// Stand-in for DirectX.Capture (camera capture, a device): the code imports the namespace and calls none of its types.
namespace DirectX.Capture { internal static class Znacznik { } }
