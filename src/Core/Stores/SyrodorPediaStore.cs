/*
 * Reads and replaces the locally stored SyrodorPedia tree, which is kept flat in one SQLite table
 * and linked by ParentId. Queries run on the thread pool through Task.Run. ReplaceAllAsync empties
 * the table and then inserts the whole tree recursively inside one transaction.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Linq;
using Syrodor.Core.Models;
using SQLite;

namespace Syrodor.Core.Stores
{
	public class SyrodorPediaStore : ModelStore<SyrodorPedia>
	{
		/// <summary>
		/// Parent ID whose children form the top level returned by the parameterless
		/// GetChildrenAsync.
		/// </summary>
		const string RootNodeID = "{D320FF98-3067-4128-8C7B-19C7A342D45C}";

		public SyrodorPediaStore(SQLiteConnection connection)
			: base(connection)
		{
		}

		public async Task<List<SyrodorPedia>> GetChildrenAsync()
		{
			return await GetChildrenAsync(RootNodeID);
		}

		public async Task<List<SyrodorPedia>> GetChildrenAsync(string parentNodeId)
		{
			return await Task.Run(() => Db.Table<SyrodorPedia>().Where(o => o.ParentId.Equals(parentNodeId)).ToList());
		}

        public async Task<SyrodorPedia> FindAsync(string nodeId)
        {
            return await Task.Run(() => Db.Table<SyrodorPedia>().FirstOrDefault(o => o.Id.Equals(nodeId)));
        }

		public async Task ReplaceAllAsync(SyrodorPedia root)
		{
			// Wrapping the delete and every insert in one transaction makes them commit together
			// rather than leaving a half-written tree.
			await Task.Run(() => this.Db.RunInTransaction(() => ReplaceAll(root)));
		}

		void ReplaceAll(SyrodorPedia root)
		{
			Db.DeleteAll<SyrodorPedia>();
			SaveNodes(root);
		}

		void SaveNodes(SyrodorPedia node)
		{
			// Depth first: each parent is inserted before its children, and recursion stops at
			// nodes whose HasChildren is false.
			Db.Insert(node);

			if (node.HasChildren)
				foreach (var childNode in node.Children)
					SaveNodes(childNode);
		}
	}
}
