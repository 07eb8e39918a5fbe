/*
 * Shortens a path for display once it exceeds the character limit, cutting out its middle and
 * joining the head and tail with an ellipsis.
 */
using System.Collections.Generic;
using System.IO;

namespace NLStatsIo
{
	public class PathFitter
	{
		private string path;
		private int chars;

		public string Path
		{
			get { return path; }
			set { path = value; }
		}

		public PathFitter( string path , int chars )
		{
			this.path = path;
			this.chars = chars;
		}

		public override string ToString(){
			if ( path.Length > chars ){
				int del = path.Length - chars;
				// Example: length 20 with limit 10 gives del 10, which keeps the first 5 and last
				// 5 characters around " ... ".
				return path.Remove( ( path.Length - del ) / 2 , path.Length - ( ( path.Length - del ) / 2 ) ) + " ... " + path.Remove( 0 , ( path.Length + del ) / 2 );
			}
			return path;
		}
	}
}
