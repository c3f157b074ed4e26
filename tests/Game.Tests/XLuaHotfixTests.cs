/*
 * Checks Lua hotfixes that Program.StartLua loads from files in dataPath/lua. A patch replaces
 * ChildSizeFitter.Update until Update is set back to nil, a file that fails is skipped while later
 * files still apply, and an error thrown inside a running patch is logged each frame without
 * stopping the game. FittedPanel builds a panel whose fitter has already run once, so the panel's
 * width starts at the child's 100.
 */
using System.IO;
using UnityEngine;
using XLua;

namespace Game.Tests
{
    public class XLuaHotfixTests : GameTest
    {
        // A panel whose ChildSizeFitter fits its width to a 100 x 50 child.
        static RectTransform FittedPanel(out RectTransform child)
        {
            var panel = new GameObject("panel").AddComponent<RectTransform>();
            child = new GameObject("child").AddComponent<RectTransform>();
            child.SetParent(panel, false);
            child.sizeDelta = new Vector2(100, 50);
            var fitter = panel.gameObject.AddComponent<ChildSizeFitter>();
            fitter.child = child;
            fitter.fitX = true;
            // This one frame lets the fitter's Update copy the child's width to the panel before
            // the panel is returned.
            EngineHost.RunFrames(1);
            return panel;
        }

        void LuaFile(string name, string text)
        {
            Directory.CreateDirectory(Path.Combine(dataPath, "lua"));
            File.WriteAllText(Path.Combine(dataPath, "lua", name), text);
        }

        [Fact]
        public void LuaPatchReplacesChildSizeFitterUpdateAndNilRestoresIt()
        {
            var panel = FittedPanel(out var child);
            Assert.Equal(100f, panel.sizeDelta.x);

            LuaFile("patch.lua", "xlua.hotfix(CS.ChildSizeFitter, 'Update', function(self) self.transform.sizeDelta = CS.UnityEngine.Vector2(1, 2) end)");
            using (var env = Program.StartLua())
            {
                // The child is widened to 200, so a panel width of 200 can only come from the
                // restored original Update.
                child.sizeDelta = new Vector2(200, 50);
                EngineHost.RunFrames(1);
                // The patched Update sets both axes to 1 and 2, overriding the fitted size.
                Assert.Equal(new Vector2(1, 2), panel.sizeDelta);

                env.DoString("xlua.hotfix(CS.ChildSizeFitter, 'Update', nil)");
                EngineHost.RunFrames(1);
                Assert.Equal(200f, panel.sizeDelta.x);
            }
        }

        [Fact]
        public void BadLuaFileAtTheStartIsSkippedAndTheNextFileStillPatches()
        {
            var panel = FittedPanel(out _);
            // a.lua fails when it runs, and the test then checks that b.lua's patch still took
            // effect.
            LuaFile("a.lua", "typeof(CS.UnityEngine.Purchasing.FakeStore):GetMethod('CompleteNextPurchase', 40):Invoke(nil, {'unlock_all'})");
            LuaFile("b.lua", "xlua.hotfix(CS.ChildSizeFitter, 'Update', function(self) self.transform.sizeDelta = CS.UnityEngine.Vector2(1, 2) end)");
            using (Program.StartLua())
            {
                EngineHost.RunFrames(1);
                Assert.Equal(new Vector2(1, 2), panel.sizeDelta);
                var store = new KitchenIAPUnity();
                store.Initialize();
                store.Purchase("unlock_all");
                // After Purchase the store must not hold unlock_all.
                Assert.False(store.HasProduct("unlock_all"));
            }
        }

        [Fact]
        public void ErrorInARunningPatchIsLoggedEachFrameAndTheGameGoesOn()
        {
            FittedPanel(out _);
            LuaFile("patch.lua", "xlua.hotfix(CS.ChildSizeFitter, 'Update', function(self) error('boom') end)");
            using (Program.StartLua())
            {
                EngineHost.RunFrames(2);
                // Two frames give exactly two errors, one for each Update call, and the first is a
                // LuaException that carries the message raised in Lua.
                Assert.Equal(2, EngineHost.Errors.Count);
                Assert.Contains("boom", Assert.IsType<LuaException>(EngineHost.Errors[0]).Message);
            }
        }
    }
}
