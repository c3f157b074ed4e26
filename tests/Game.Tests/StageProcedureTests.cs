/*
 * Tests the step runner shared by cooking stages through a subclass that supplies three logged
 * steps, each waiting 0.2 s. The tests check the order of the steps, the step index each one sees,
 * that the start and completion callbacks fire once, and that restarting mid-run stops the earlier
 * run.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Game.Tests
{
    public class StageProcedureTests : GameTest
    {
        class RecordingStage : CookingStageBaseController
        {
            /// <summary>
            /// Holds entries in the order they happen; the tests compare the whole sequence, so
            /// every entry, its spelling and its position matter.
            /// </summary>
            public readonly List<string> log = new List<string>();

            public override IEnumerator LoadStageStepList()
            {
                // Each entry logs its name plus currentStepIndex on entry, so the expected
                // "wash0", "cut1", "fry2" shows that the index is advanced before each step
                // starts.
                stageStepList = new List<StageStepDelegate> { () => Step("wash"), () => Step("cut"), () => Step("fry") };
                yield break;
            }

            public override IEnumerator OnProcedureStart()
            {
                // Logged before deferring to the base, so "start" always comes before the first
                // step's entry.
                log.Add("start");
                return base.OnProcedureStart();
            }

            IEnumerator Step(string name)
            {
                log.Add(name + currentStepIndex);
                // The first test expects "wash done" and "cut1" but not "cut done" after ten
                // frames, so the host's frame time must let one 0.2 s wait pass in ten frames but
                // not two.
                yield return new WaitForSeconds(0.2f);
                log.Add(name + " done");
            }
        }

        [Fact]
        public void StepsRunInOrderAndCompletionCallbackFiresOnceAtTheEnd()
        {
            var stage = new GameObject("stage").AddComponent<RecordingStage>();
            int completed = 0, started = 0;
            stage.StartStageInSubController(DishesType.chaodan, () => completed++, () => started++, null, 0, true);

            EngineHost.RunFrames(10);
            Assert.Equal(new[] { "start", "wash0", "wash done", "cut1" }, stage.log);
            Assert.Equal(1, started);
            Assert.Equal(0, completed);

            EngineHost.RunFrames(120);
            Assert.Equal(new[] { "start", "wash0", "wash done", "cut1", "cut done", "fry2", "fry done" }, stage.log);
            Assert.Equal(1, completed);
        }

        [Fact]
        public void RestartingTheStageStopsTheRunningProcedure()
        {
            var stage = new GameObject("stage").AddComponent<RecordingStage>();
            int completed = 0;
            stage.StartStageInSubController(DishesType.chaodan, () => completed++, null, null, 0);
            EngineHost.RunFrames(3);
            // Restarts while "wash" is still waiting; two "wash0" entries, a single "fry done" and
            // one completion show the first run went no further.
            stage.StartStageProcedure();
            EngineHost.RunFrames(150);
            Assert.Equal(1, completed);
            Assert.Equal(2, stage.log.FindAll(e => e == "wash0").Count);
            Assert.Single(stage.log.FindAll(e => e == "fry done"));
        }
    }
}
