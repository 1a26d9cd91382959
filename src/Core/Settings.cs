/*
 * Holds application-wide constants: web and MIME values, timeouts, the office location, cache
 * lifetimes and font paths. The three base addresses are read from environment variables on every
 * access, so a changed variable takes effect on the next read, and an unset variable falls back to
 * the built-in address. Cache lifetimes are stored as tick counts, so they compare directly with
 * differences of DateTime.Ticks.
 */
using System;

namespace Syrodor.Core
{
	public static class Settings
	{
		public const string SyrodorWebsiteUrl = "http://www.realtyboard.example";
		public const string HtmlMimeType = "text/html";
		public const string DefaultHtmlEncoding = "utf-8";
		public const string SyrodorApplicationHeader = "android";
		public const int HttpTimeout = 120;
		public const string EmailMimeType = "message/rfc822";
		public const int ForumRequestTimeout = 180;

		/// <summary>
		/// Base addresses of the board's API, its content site and the video feed, each read from
		/// the environment with today's address as the default.
		/// </summary>
		public static Uri ApiUrl { get { return BaseAddress("SYRODOR_API_URL", "https://mapi.realtyportal.example"); } }
		public static Uri ContentUrl { get { return BaseAddress("SYRODOR_CONTENT_URL", "https://www.realtyportal.example"); } }
		public static Uri VideoUrl { get { return BaseAddress("SYRODOR_VIDEO_URL", "http://gdata.youtube.com"); } }

		/// <summary>
		/// Throws UriFormatException if the variable holds text that is not an absolute URI; an
		/// empty variable is not null, so it reaches the Uri constructor instead of the default.
		/// </summary>
		static Uri BaseAddress(string variable, string defaultAddress)
		{
			return new Uri(Environment.GetEnvironmentVariable(variable) ?? defaultAddress);
		}

		public const double SyrodorOfficeLatitude = 43.761215;
		public const double SyrodorOfficeLongitude = -79.356449;

		/// <summary>
		/// One tick is 100 nanoseconds, so seven days is 6,048,000,000,000 ticks, and the 30-minute
		/// course lifetime below is 18,000,000,000.
		/// </summary>
		public static readonly long LegalClausesMaxAge = TimeSpan.FromDays(7).Ticks;
		public static readonly long CoursesMaxAge = TimeSpan.FromMinutes(30).Ticks;
		public static readonly long EventsMaxAge = TimeSpan.FromHours(8).Ticks;
		public static readonly long LegalForumMaxAge = TimeSpan.FromDays(7).Ticks;
		public static readonly long NewsMaxAge = TimeSpan.FromHours(4).Ticks;
		public static readonly long OreapediaMaxAge = TimeSpan.FromHours(1).Ticks;
		public static readonly long QuestionOfTheDayMaxAge = TimeSpan.FromDays(1).Ticks;
		public static readonly long SavingsMaxAge = TimeSpan.FromDays(1).Ticks;
		public static readonly long VideosMaxAge = TimeSpan.FromHours(8).Ticks;
		public static readonly long AboutSyrodorMaxAge = TimeSpan.FromDays(7).Ticks;
		public static readonly long ContactUsMaxAge = TimeSpan.FromDays(7).Ticks;
		public static readonly long AboutSyrodorCollegeMaxAge = TimeSpan.FromDays(7).Ticks;

		public static FontPaths Fonts = new FontPaths();
		public static readonly TimeSpan SplashScreenDelay = TimeSpan.FromSeconds(5);

		#region Flurry

		public const string FlurryApiKey = "YOUR_FLURRY_API_KEY";

		#endregion
	}

	/// <summary>
	/// Provides paths to non-Android embedded fonts.
	/// </summary>
	public class FontPaths
		: IFontPaths
	{
		#region IFontPaths

		/// <summary>
		/// These paths are relative, under a roboto folder; resolving them is left to the caller.
		/// </summary>
		public string RobotoBlack
		{
			get { return "roboto/roboto_black.ttf"; }
		}

		public string RobotoLight
		{
			get { return "roboto/roboto_light.ttf"; }
		}

		#endregion
	}

	public interface IFontPaths
	{
		string RobotoBlack { get; }
		string RobotoLight { get; }
	}
}
