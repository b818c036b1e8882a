namespace Alririo.Empowering.Windows.Forms.Resources {
    sealed class FrameTransparentPanel {
        static System.Resources.ResourceManager _resMgr;
        
        static global::System.Globalization.CultureInfo _resourceCulture;

        FrameTransparentPanel() {
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        public static System.Resources.ResourceManager ResourceManager {
            get {
                if ((_resMgr == null)) {
                    global::System.Resources.ResourceManager temp = new System.Resources.ResourceManager("Alririo.Empowering.Windows.Forms.FrameTransparentPanel", global::System.Reflection.Assembly.GetExecutingAssembly());
                    System.Threading.Thread.MemoryBarrier();
                    _resMgr = temp;
                }
                return _resMgr;
            }
        }
        
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return _resourceCulture;
            }
            set {
                _resourceCulture = value;
            }
        }
        
        public static System.Drawing.Bitmap P_RT
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("P_RT", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap IC_R
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IC_R", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap P_T
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("P_T", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap C_M
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("C_M", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap P_B
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("P_B", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap C_R
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("C_R", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap C_L
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("C_L", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap P_LT
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("P_LT", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap P_LM
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("P_LM", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap IC_M
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IC_M", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap IC_L
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("IC_L", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap P_M
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("P_M", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap P_RB
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("P_RB", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap P_LB
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("P_LB", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap P_RM
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("P_RM", _resourceCulture)));
            }
        }
        
        public static System.Drawing.Bitmap AlririoLogo
        {
            get{
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("AlririoLogo", _resourceCulture)));
            }
        }
        
        public static string Name {
            get {
                return ((string)(ResourceManager.GetObject("$this.Name", _resourceCulture)));
            }
        }
    }
}
