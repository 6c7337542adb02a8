/*
 * Shows a borderless, transparent, topmost popup near the bottom-right of the primary screen, with
 * a stretched background image behind a centered, wrapped blue message. The window fades in over
 * 1.5 seconds, fades back out, and then closes itself. A name scope on the window lets the
 * storyboard find the window by name, and the animation starts only after the window has loaded.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Media.Animation;

namespace PopupLib
{
    public class PopupWinHelper
    {
        public static void ShowPopUp(double winHeight, double winWidth, ImageSource bgImg, string msgText, Thickness msgPadding)
        {
            var popUp = new Window();
            popUp.Name = "PopUp";
            popUp.AllowsTransparency = true;
            popUp.Background = Brushes.Transparent;
            popUp.WindowStyle = WindowStyle.None;
            popUp.ShowInTaskbar = false;
            popUp.Topmost = true;
            popUp.Height = winHeight;
            popUp.Width = winWidth;
            popUp.Left = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width - winWidth;
            // For example, a screen height of 1080 and a winHeight of 200 give a Top of 850, which
            // leaves 30 units below the popup.
            popUp.Top = System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height - winHeight - 30;

            var grid = new Grid();
            var bg = new Image();
            bg.Stretch = Stretch.Fill;
            bg.Source = bgImg;
            bg.BitmapEffect = new DropShadowBitmapEffect();
            grid.Children.Add(bg);

            var txtBlock = new TextBlock();
            txtBlock.FontSize = 20;
            txtBlock.Foreground = Brushes.Blue;
            txtBlock.Padding = msgPadding;
            txtBlock.VerticalAlignment = VerticalAlignment.Center;
            txtBlock.HorizontalAlignment = HorizontalAlignment.Center;
            txtBlock.TextWrapping = TextWrapping.Wrap;
            txtBlock.Text = msgText;
            grid.Children.Add(txtBlock);
            popUp.Content = grid;

            // Without this scope, RegisterName and the storyboard's target name lookup would have
            // nowhere to resolve "PopUp".
            NameScope.SetNameScope(popUp, new NameScope());
            popUp.RegisterName(popUp.Name, popUp);

            DoubleAnimation anim = new DoubleAnimation();
            anim.From = 0;
            anim.To = 1;
            anim.Duration = new Duration(TimeSpan.FromSeconds(1.5));
            // With AutoReverse the total run is 3 seconds, and Completed fires only after the fade
            // back to 0.
            anim.AutoReverse = true;
            anim.Completed += (sender, e) => { popUp.Close(); };
            Storyboard.SetTargetName(anim, popUp.Name);
            Storyboard.SetTargetProperty(anim, new PropertyPath(UIElement.OpacityProperty));
            Storyboard winFadeStoryBoard = new Storyboard();
            winFadeStoryBoard.Children.Add(anim);

            // Begin(popUp) looks up the target name in popUp's name scope.
            popUp.Loaded += (object sender, RoutedEventArgs e) => { winFadeStoryBoard.Begin(popUp); };

            // Show is non-modal, so the method returns while the animation is still running.
            popUp.Show();
        }
    }
}
