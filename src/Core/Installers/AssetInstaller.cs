/*
 * Copies a fixed set of bundled assets, three HTML pages and two JSON files, to output paths
 * chosen by PathHelper. The constructor queues one CopyTask per asset in order. Install runs the
 * tasks in that order through a caller-supplied opener, and IsInstalled checks only that every
 * output file exists.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Syrodor.Core.Models;

namespace Syrodor.Core.Installers
{
	public class AssetInstaller : IInstaller
	{
		public delegate Stream AssetOpener(string filename);

		/// <summary>
		/// Queue order is copy order. Install's TrueForAll stops at the first task whose Copy
		/// returns false, so the files after it are not copied.
		/// </summary>
		readonly List<CopyTask> tasks = new List<CopyTask> ();

		readonly PathHelper paths = new PathHelper();
		readonly AssetOpener assetOpener;

		public AssetInstaller (AssetOpener assetOpener)
		{
			this.assetOpener = assetOpener;

			EnqueueCopyHtmlTask ("about_syrodor.html");
			EnqueueCopyHtmlTask ("contact_syrodor.html");
			EnqueueCopyHtmlTask ("about_syrodor_college.html");

			EnqueueCopyJsonTask ("oreapedia.json");
			EnqueueCopyJsonTask ("legal-forum.json");
		}
		
		public bool IsInstalled 
		{ get { return tasks.TrueForAll (t => t.IsComplete); } }

		public bool Install ()
		{
			return tasks.TrueForAll (t => t.Copy ());
		}
		
		void EnqueueCopyHtmlTask (string path)
		{ EnqueueCopyTask (path, paths.HtmlFile (path)); }

		void EnqueueCopyJsonTask (string path)
		{ EnqueueCopyTask (path, paths.JsonFile (path)); }

		void EnqueueCopyTask (string inputPath, string outputPath)
		{ tasks.Add (new CopyTask (assetOpener, inputPath, outputPath)); }

		class CopyTask
		{
			readonly string assetPath;
			readonly string outputPath;
			readonly AssetOpener assetOpener;

			public CopyTask (AssetOpener assetOpener, string asset, string output)
			{
				this.assetOpener = assetOpener;

				assetPath = asset;
				outputPath = output;
			}

			/// <summary>
			/// Only existence is checked, so a file already present from an earlier run counts as
			/// done.
			/// </summary>
			public bool IsComplete { get { return File.Exists (outputPath); } }

			public bool Copy ()
			{
				CopyAsset (assetPath, outputPath);

				// Success is judged by the file existing afterwards, not by the copy itself. A
				// failed copy throws instead of returning false.
				return IsComplete;
			}

			void CopyAsset (string assetPath, string destination)
			{
				try {
					using (var assetStream = assetOpener (assetPath))
					using (var fileStream = File.Create (destination))
					{
						assetStream.CopyTo (fileStream);
						fileStream.Flush ();
					}
				} catch {
					// A partial file would count as complete, so it is removed before the error goes on.
					File.Delete (destination);
					throw;
				}
			}
		}
	}
}
