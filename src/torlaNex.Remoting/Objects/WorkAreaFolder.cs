/*
 * Describes a folder with a Guid id, an optional parent id, a name, an owner username, an index
 * and two flags. It can hold a ComplexQuery as well as a list of entity ids.
 */
using System;
using System.Collections.Generic;
using torlaNex.Remoting.Query;

namespace torlaNex.Remoting.Objects
{
	public class WorkAreaFolder
	{
        /// <summary>
        /// FolderEntities starts empty rather than null.
        /// </summary>
        public WorkAreaFolder()
        {
            this.FolderEntities = new List<int>();
        }

        public Guid Id { get; set; }

        public string Name { get; set; }

        public Guid? ParentId { get; set; }

        public bool IsQuery { get; set; }

        public ComplexQuery Query { get; set; }

        public List<int> FolderEntities { get; set; }

        public string Username { get; set; }

        public int Index { get; set; }

        public bool IsSyndication { get; set; }
    }
}
