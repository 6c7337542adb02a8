using System;
using System.Windows;
using System.Windows.Media;

namespace PopupLib
{
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            var app = new Application();
            var bgImg = new DrawingImage(new GeometryDrawing(Brushes.LightYellow, null, new RectangleGeometry(new Rect(0, 0, 300, 100))));
            var msgText = args.Length > 0 ? args[0] : "Hello from PopupLib";
            PopupWinHelper.ShowPopUp(100, 300, bgImg, msgText, new Thickness(20));
            // The popup closes itself after 3 s; with the last window closed, Run returns.
            app.Run();
        }
    }
}
