/*
 * Exposes one shared AppResources instance through an instance property so XAML bindings can reach
 * the localized strings.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;

using Torbetra.WP8.Resources;

namespace Torbetra.WP8
{
	public class LocalizedStrings
	{
		private static AppResources _localizedResources = new AppResources();

		public AppResources LocalizedResources { get { return _localizedResources; } }
	}
}
