/*
 * Keeps Report objects in a typed list over CollectionBase. An out-of-range index makes Remove
 * return false instead of throwing, and removing an absent report does nothing.
 */
namespace ReportsLibrary {

	using System;
	using System.Collections;

	public class ReportsCollection : CollectionBase {

		public ReportsCollection() {
		}

		public Report this[int index] {
			get {
				return (Report) List[index];
			}
			set {
				List[index] = value;
			}
		}

		public int Add(Report report) {
			return List.Add(report);
		}

		public bool Remove(int index) {
			if(index > Count - 1 || index < 0) {
				return false;
			} else {
				List.RemoveAt(index);
				return true;
			}
		}

		public void Remove(Report report) {
			if(List.Contains(report)) {
				List.Remove(report);
			}
		}
	}
}
