using System;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;

namespace RoleManagerTool
{
    /// <summary>
    /// Small animations used as cues: a horizontal shake after an input error, and an opacity fade.
    /// </summary>
    public static class VisualEffects2D
    {
        /// <summary>
        /// Shakes the target sideways, starting at amplitude and dying away to rest at 0.
        /// </summary>
        public static void Shake(TranslateTransform target, double amplitude)
        {
            DoubleAnimationUsingKeyFrames shake = new DoubleAnimationUsingKeyFrames();
            double x = amplitude;
            for (int i = 1; i <= 6; i++)
            {
                shake.KeyFrames.Add(new LinearDoubleKeyFrame(x, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(50 * i))));
                x = -x * 0.6;
            }
            shake.KeyFrames.Add(new LinearDoubleKeyFrame(0, KeyTime.FromTimeSpan(TimeSpan.FromMilliseconds(350))));
            target.BeginAnimation(TranslateTransform.XProperty, shake);
        }

        /// <summary>
        /// Animates the element's opacity to toOpacity. completed, when given, runs at the end.
        /// name is the animation's name (may be empty).
        /// </summary>
        public static void Fade(UIElement element, double toOpacity, Duration duration, EventHandler completed, string name)
        {
            DoubleAnimation fade = new DoubleAnimation(toOpacity, duration);
            if (!string.IsNullOrEmpty(name))
                fade.Name = name;
            if (completed != null)
                fade.Completed += completed;
            element.BeginAnimation(UIElement.OpacityProperty, fade);
        }
    }
}
