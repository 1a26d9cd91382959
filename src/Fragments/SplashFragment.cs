/*
 * Splash screen fragment that only inflates its layout and gives the base class the splash title
 * for the action bar.
 */
using System;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using Android.Graphics;
using Uri = Android.Net.Uri;
using File = System.IO.File;
using Environment = System.Environment;
using Path = System.IO.Path;
using Syrodor.Core.Models;
using Syrodor.Core.Events;

namespace Syrodor.Fragments
{
	public class SplashFragment
		: BaseFragment
	{
		#region BaseFragment

		protected override int ActionBarTitle
		{
			get { return Resource.String.splash_title; }
		}

		#endregion


		public SplashFragment()
		{
		}

		public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
		{
			// Passing false keeps the inflated view out of container; the fragment manager
			// attaches it.
			return inflater.Inflate(Resource.Layout.SplashFragment, container, false);
		}
	}

}
