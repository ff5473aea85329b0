namespace AppFrame
{
    /// <summary>The labels of the tools and of the canvases they draw on, shared by the editor and the tool manager.</summary>
    public static class AppGlobal
    {
        public static string g_SrcLabel = "Source";
        public static string g_MPlyrLabel;
        public static string g_CropCanvas;
        public static string g_CroprLabel;
        public static string g_PntrCanvas;
        public static string g_PntrLabel;
        public static string g_GCCanvas;
        public static string g_GCLabel;
    }
}
