namespace OneKeyTools_WPS
{
    class EnhancedAlign : System.Windows.Forms.Form { }
    class ClassicsAlign : System.Windows.Forms.Form { }
    class EnhancedRotation : System.Windows.Forms.Form { }
    class BatchDuplicate : System.Windows.Forms.Form { }
    class RectangleCopy : System.Windows.Forms.Form { }
    class TextUnite : System.Windows.Forms.Form { }
    class GIFTool : System.Windows.Forms.Form { }
}
