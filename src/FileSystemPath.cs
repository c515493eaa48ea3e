using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace Rentadex.BelriTia.Revit
{
	public class FileSystemPath
	{
		public static FileSystemPath Create(string path)
		{
			return new FileSystemPath(path);
		}

		public static FileSystemPath Create()
		{
			return new FileSystemPath();
		}

		public static string GetRandomFileName()
		{
			return Path.GetRandomFileName();
		}

		/// <summary>
		/// Blank or whitespace input becomes empty; anything else is lower-cased, so comparisons
		/// ignore case but the original casing is lost.
		/// </summary>
		private FileSystemPath(string _path)
		{
			string text;
			if (string.IsNullOrWhiteSpace(_path))
			{
				text = string.Empty;
			}
			else
			{
				text = _path.ToLowerInvariant();
			}
			this.path = text;
		}

		/// <summary>
		/// Throws on a null FileSystemPath.
		/// </summary>
		public static implicit operator string(FileSystemPath value)
		{
			return value.path;
		}

		/// <summary>
		/// A new path with the part appended after a separator.
		/// </summary>
		public FileSystemPath Append(string part)
		{
			return new FileSystemPath(Path.Combine(this.path, part ?? string.Empty));
		}

		public override string ToString()
		{
			return this.path;
		}

		private FileSystemPath()
		{
		}

		private string path = string.Empty;
	}
}
