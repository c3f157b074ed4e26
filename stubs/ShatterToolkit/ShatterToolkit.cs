// Stand-in of the Shatter toolkit's types that appear only in the XLua bridges' signatures: names only.
public interface IHull { }
public enum HullType { }
