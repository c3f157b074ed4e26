using System.IO;
using UnityEngine;
using XLua;

namespace Game.Tests
{
    public class XLuaHotfixTests : GameTest
    {
        [Fact]
        public void LuaPatchReplacesChildSizeFitterUpdateAndNilRestoresIt()
        {
            var panel = new GameObject("panel").AddComponent<RectTransform>();
            var child = new GameObject("child").AddComponent<RectTransform>();
            child.SetParent(panel, false);
            child.sizeDelta = new Vector2(100, 50);
            var fitter = panel.gameObject.AddComponent<ChildSizeFitter>();
            fitter.child = child;
            fitter.fitX = true;
            EngineHost.RunFrames(1);
            Assert.Equal(100f, panel.sizeDelta.x);

            Directory.CreateDirectory(Path.Combine(dataPath, "lua"));
            File.WriteAllText(Path.Combine(dataPath, "lua", "patch.lua"),
                "xlua.hotfix(CS.ChildSizeFitter, 'Update', function(self) self.transform.sizeDelta = CS.UnityEngine.Vector2(1, 2) end)");
            using (var env = Program.StartLua())
            {
                child.sizeDelta = new Vector2(200, 50);
                EngineHost.RunFrames(1);
                Assert.Equal(new Vector2(1, 2), panel.sizeDelta);

                env.DoString("xlua.hotfix(CS.ChildSizeFitter, 'Update', nil)");
                EngineHost.RunFrames(1);
                Assert.Equal(200f, panel.sizeDelta.x);
            }
        }

        [Fact]
        public void BridgeReturnsResultAndRefValuesFromLua()
        {
            using (var env = new LuaEnv())
            {
                var bridge = (DelegateBridge)env.DoString(
                    "return function(self, a, b) return a.x > b.x, CS.UnityEngine.Vector3(a.x * 2, 0, 0), b + a end")[0];
                var a = new Vector3(3, 0, 0);
                var b = new Vector3(1, 1, 1);
                bool result = bridge.__Gen_Delegate_Imp366(null, ref a, ref b);
                Assert.True(result);
                Assert.Equal(new Vector3(6, 0, 0), a);
                Assert.Equal(new Vector3(4, 1, 1), b);
            }
        }

        [Fact]
        public void LuaErrorInPatchSurfacesAsLuaException()
        {
            using (var env = new LuaEnv())
            {
                var bridge = (DelegateBridge)env.DoString("return function(self) error('boom') end")[0];
                var e = Assert.Throws<LuaException>(() => bridge.__Gen_Delegate_Imp25(null));
                Assert.Contains("boom", e.Message);
            }
        }
    }
}
