/*
 * Checks the first-run welcome: the play button is absent at first and grows to full scale within
 * 600 frames. Clicking it plays a sound, removes the welcome scene object and clears the
 * first-welcome flag, and the restaurant scene loads within 40 frames.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Game.Tests
{
    public class WelcomeTests : GameTest
    {
        [Fact]
        public void PlayButtonAppearsAfterWelcomeAndClickLoadsRestaurant()
        {
            WelcomeStoryboard.isFirstWelcome = true;
            Scenes.Open();
            EngineHost.RunFrames(2);
            Assert.Null(GameObject.Find("PlayButton"));
            // A threshold of 0.99 rather than exactly 1 lets a float scale-up count as finished.
            Assert.True(EngineHost.RunUntil(() => GameObject.Find("PlayButton") != null
                && GameObject.Find("PlayButton").transform.localScale.x >= 0.99f, 600));
            Assert.NotNull(GameObject.Find("BBProductWelcomeScene"));

            EngineHost.Click(GameObject.Find("PlayButton"));

            Assert.Contains(Object.FindObjectsOfType<AudioSource>(), s => s.isPlaying && s.clip.name == "audio/sfx/TY00_01");
            Assert.Null(GameObject.Find("BBProductWelcomeScene"));
            Assert.False(WelcomeStoryboard.isFirstWelcome);
            // Right after the click the welcome scene is still active; the scene switch happens
            // only during the following 40 frames.
            Assert.Equal(Scenes.Welcome, SceneManager.GetActiveScene().name);
            EngineHost.RunFrames(40);
            Assert.Equal(Scenes.Restaurant, SceneManager.GetActiveScene().name);
            Assert.Empty(EngineHost.Errors);
        }
    }
}
