/*
 * Base type for objects read from data files. It records the source path, that file's last write
 * time and an ObjectState. The file constructor marks an object Unchanged. The parameterless one
 * marks it Added, with "-" as its path and the minimum time. New<T>(fileName) uses Activator, so T
 * needs a public constructor that takes a string.
 */
using System;

namespace Warlords3 {
	[Serializable]
	public abstract class Cache {
		[NonSerialized]
		ObjectState state;
		[System.ComponentModel.Browsable(false)]
		public DateTime LastWriteTime { get; set; }
		[System.ComponentModel.Browsable(false)]
		public string File { get; set; }
		[System.ComponentModel.Browsable(false)]
		public ObjectState State { get; set; }

		public static T New<T>(string fileName) where T : Cache, new() {
			return (T)Activator.CreateInstance(typeof(T), fileName);
		}
		public static T New<T>() where T : Cache, new() {
			return (T)Activator.CreateInstance(typeof(T));
		}

		public Cache(string file) {
			File = file;
			LastWriteTime = new System.IO.FileInfo(file).LastWriteTime;
			State = ObjectState.Unchanged;
		}
		public Cache() {
			File = "-";
			LastWriteTime = DateTime.MinValue;
			State = ObjectState.Added;
		}
	}
}
