// Stand-in of the analytics service: every event is dropped.
public static class KAnalysis {
	public static void Collect(string id, string value, string tag) {
	}

	public static void CollectByIdWithAge(string id) {
	}

	public static void CollectByStep(int id, int step, int total, string name, int count, string tag) {
	}

	public static void CollectByAge(string id, int age, string tag) {
	}

	/// <summary>
	/// The PlayerPrefs key under which the analytics keeps a counter of its own.
	/// </summary>
	public static string GetFullPrefKey(string key) {
		return "KAnalysis_" + key;
	}
}
