// Stand-in for the third-party DifferenceEngine library (the members 010 and 014 call); the line diff is DiffPlex's.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

namespace DifferenceEngine
{
	public interface IDiffList
	{
		int Count();
		IComparable GetByIndex(int index);
	}

	public enum DiffEngineLevel
	{
		FastImperfect,
		Medium,
		SlowPerfect
	}

	public enum DiffResultSpanStatus
	{
		NoChange,
		Replace,
		DeleteSource,
		AddDestination
	}

	/// <summary>
	/// One line of text, as it is.
	/// </summary>
	public class TextLine : IComparable
	{
		public string Line;

		public TextLine(string str)
		{
			Line = str;
		}

		public int CompareTo(object obj)
		{
			return string.CompareOrdinal(Line, ((TextLine)obj).Line);
		}

		public override string ToString()
		{
			return Line;
		}
	}

	/// <summary>
	/// The lines of a text: with isText the argument is the text itself, else the name of a file.
	/// </summary>
	public class DiffList_TextFile : IDiffList
	{
		private ArrayList _lines = new ArrayList();

		public DiffList_TextFile(string fileName) : this(fileName, false)
		{
		}

		public DiffList_TextFile(string text, bool isText)
		{
			using (TextReader reader = isText ? (TextReader)new StringReader(text) : new StreamReader(text))
			{
				string line;
				while ((line = reader.ReadLine()) != null)
					_lines.Add(new TextLine(line));
			}
		}

		public int Count()
		{
			return _lines.Count;
		}

		public TextLine GetByIndex(int index)
		{
			return (TextLine)_lines[index];
		}

		IComparable IDiffList.GetByIndex(int index)
		{
			return GetByIndex(index);
		}
	}

	public class DiffResultSpan
	{
		private DiffResultSpanStatus _status;
		private int _destIndex;
		private int _sourceIndex;
		private int _length;

		internal DiffResultSpan(DiffResultSpanStatus status, int destIndex, int sourceIndex, int length)
		{
			_status = status;
			_destIndex = destIndex;
			_sourceIndex = sourceIndex;
			_length = length;
		}

		public DiffResultSpanStatus Status { get { return _status; } }
		public int DestIndex { get { return _destIndex; } }
		public int SourceIndex { get { return _sourceIndex; } }
		public int Length { get { return _length; } }

		public override string ToString()
		{
			return string.Format("{0} (Dest: {1},Source: {2}) {3}", _status, _destIndex, _sourceIndex, _length);
		}
	}

	/// <summary>
	/// Compares two lists and reports, in order, the spans that are unchanged, replaced, deleted
	/// from the source or added in the destination. Every level gives DiffPlex's minimal diff.
	/// </summary>
	public class DiffEngine
	{
		private ArrayList _report = new ArrayList();

		public double ProcessDiff(IDiffList source, IDiffList destination)
		{
			return ProcessDiff(source, destination, DiffEngineLevel.FastImperfect);
		}

		public double ProcessDiff(IDiffList source, IDiffList destination, DiffEngineLevel level)
		{
			DateTime start = DateTime.Now;
			string[] src = Keys(source);
			string[] dst = Keys(destination);
			// DiffPlex splits both texts with the given chunker; the two names stand for the lists.
			DiffPlex.Model.DiffResult result = DiffPlex.Differ.Instance.CreateCustomDiffs("source", "destination", false,
				name => name == "source" ? src : dst);

			_report = new ArrayList();
			int s = 0, d = 0;
			foreach (DiffPlex.Model.DiffBlock block in result.DiffBlocks)
			{
				AddSpan(DiffResultSpanStatus.NoChange, d, s, block.DeleteStartA - s);
				s = block.DeleteStartA;
				d = block.InsertStartB;
				int replaced = Math.Min(block.DeleteCountA, block.InsertCountB);
				AddSpan(DiffResultSpanStatus.Replace, d, s, replaced);
				AddSpan(DiffResultSpanStatus.DeleteSource, -1, s + replaced, block.DeleteCountA - replaced);
				AddSpan(DiffResultSpanStatus.AddDestination, d + replaced, -1, block.InsertCountB - replaced);
				s += block.DeleteCountA;
				d += block.InsertCountB;
			}
			AddSpan(DiffResultSpanStatus.NoChange, d, s, src.Length - s);
			return (DateTime.Now - start).TotalSeconds;
		}

		public ArrayList DiffReport()
		{
			return _report;
		}

		private void AddSpan(DiffResultSpanStatus status, int destIndex, int sourceIndex, int length)
		{
			if (length > 0)
				_report.Add(new DiffResultSpan(status, destIndex, sourceIndex, length));
		}

		private static string[] Keys(IDiffList list)
		{
			List<string> keys = new List<string>();
			for (int i = 0; i < list.Count(); i++)
				keys.Add(list.GetByIndex(i).ToString());
			return keys.ToArray();
		}
	}
}
