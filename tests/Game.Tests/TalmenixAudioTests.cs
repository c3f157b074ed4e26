using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Text;
using DraveTia;
using Talmenix.Uno;
using Talmenix.Uno.AssetBundleManager;
using UnityEngine;

namespace Game.Tests
{
    public class TalmenixAudioTests : GameTest
    {
        [Fact]
        public void GameSoundByPathPlaysItsClipAndModesDecideRepeats()
        {
            var sound = AudioManager.Play("audio/sfx/CJ02_01");
            Assert.True(sound.Source.isPlaying);
            Assert.Same(Resources.Load<AudioClip>("audio/sfx/CJ02_01"), sound.Source.clip);
            // In the default mode, a second Play of a clip that is still playing returns an empty
            // sound and no second source.
            Assert.True(AudioManager.Play("audio/sfx/CJ02_01").IsEmpty);
            // Multiple gives a separate, non-empty sound even though the clip is already playing.
            Assert.False(AudioManager.Play("audio/sfx/CJ02_01", DraveTia.AudioPlayMode.Multiple).IsEmpty);
            var restarted = AudioManager.Play("audio/sfx/CJ02_01", DraveTia.AudioPlayMode.Restart);
            // Restart empties the first handle and leaves a single entry in the channel list, so
            // the sound added by Multiple is gone as well.
            Assert.True(sound.IsEmpty);
            Assert.Single(AudioManager.Channel.AudioDataList);

            // Within 45 frames the restarted sound has ended, which empties both its handle and
            // the channel list.
            EngineHost.RunFrames(45);
            Assert.True(restarted.IsEmpty);
            Assert.Empty(AudioManager.Channel.AudioDataList);
        }

        [Fact]
        public void DollarInPathStandsForTheCurrentLanguage()
        {
            EngineHost.SetSystemLanguage(SystemLanguage.Chinese);
            // With Chinese set, $ resolves to zh; the false and 0.5f arguments are not checked
            // here.
            var voice = AudioManager.Play("audio/voice/$/00002", false, 0.5f);
            Assert.Same(Resources.Load<AudioClip>("audio/voice/zh/00002"), voice.Source.clip);
        }

        [Fact]
        public void LocalizedDatasetGivesTheClipOfTheCurrentLanguageElseTheFirst()
        {
            EngineHost.SetSystemLanguage(SystemLanguage.Chinese);
            AudioMaster.LocalizedKey = LazyEasyAccess<BasicEntry>.Ins;
            var set = ScriptableObject.CreateInstance<AudioDataset>();
            set.isLocalizedDataset = true;
            set.dataset = new[] { "en", "zh" }.Select(lang => new AudioDataDetailCollection
                { lang = lang, clips = new[] { new AudioDataDetail { key = "00002", val = Resources.Load<AudioClip>("audio/voice/" + lang + "/00002") } } }).ToArray();
            // Chinese selects the zh collection; Japanese has none, so the first collection, en,
            // supplies the clip.
            Assert.Same(Resources.Load<AudioClip>("audio/voice/zh/00002"), set.GetClip("00002"));
            EngineHost.SetSystemLanguage(SystemLanguage.Japanese);
            Assert.Same(Resources.Load<AudioClip>("audio/voice/en/00002"), set.GetClip("00002"));
        }

        [Fact]
        public void SoundStartedOnPausedChannelWaitsForUnPause()
        {
            AudioManager.Channel.Pause();
            var sound = AudioManager.Play("audio/sfx/CJ03_01", true);
            // The frames run while the channel is paused: the sound keeps its handle but does not
            // play, and UnPause starts it with no frame in between.
            EngineHost.RunFrames(60);
            Assert.False(sound.IsEmpty);
            Assert.False(sound.Source.isPlaying);
            AudioManager.Channel.UnPause();
            Assert.True(sound.Source.isPlaying);
        }

        [Fact]
        public void AmKeyResolvesThroughManifestToBundleClipPerLanguage()
        {
            new GameObject("abm").AddComponent<AssetBundleManager>();
            var loader = new AssetBundleManagerAudioLoader();
            var sound = AudioMaster.Create("am", loader).Play("am://kitchen/sfx/CJ02_01");
            Assert.NotNull(sound.Source.clip);
            // The sfx key is not localized, so loading it for en gives the same clip the master
            // played.
            Assert.Same(loader.Load("am://kitchen/sfx/CJ02_01", "en"), sound.Source.clip);
            Assert.True(loader.IsLocalizedKey("am://kitchen/voice/00002"));
            // The voice key is localized, so zh and en give different clips, while an unknown key
            // gives null.
            Assert.NotSame(loader.Load("am://kitchen/voice/00002", "zh"), loader.Load("am://kitchen/voice/00002", "en"));
            Assert.Null(loader.Load("am://kitchen/sfx/nothing"));

            string baseUrl;
            var config = new AudioManifestManagerOld().GetConfigData("voice", "kitchen", out baseUrl);
            // The older manifest manager maps the zh sub-entry of the kitchen voice config to this
            // bundle path.
            Assert.Equal("audio_master/kitchen/$voice/zh", config.GetSubDataByKey("zh").assetBundleUrl);
        }

        [Fact]
        public void SignedAddressComesFromServiceAndCarriesPathExpiryAndSecret()
        {
            using var service = new ResourceAddressService();
            AppSettings.Current.SetValue("res_real_url", service.Url + "api.php/v3/get_file_url");
            // The RequestDownload prefab gets a KeyValueList holding accessKey and secretKey,
            // which is where the signer reads AK1 and SK1.
            EngineHost.RegisterPrefab("RequestDownload", g => FillKeys(g.AddComponent<KeyValueList>(), ("accessKey", "AK1"), ("secretKey", "SK1")));

            var url = TalmenixSigner.GetTrueUrl("Public/a b/x.unity3d");

            Assert.StartsWith(service.Url, url);
            // The text after the first ? is split into pairs on & and =, and each value is
            // URL-decoded before lookup.
            var query = url.Substring(url.IndexOf('?') + 1).Split('&').Select(p => p.Split('='))
                .ToDictionary(p => p[0], p => System.Net.WebUtility.UrlDecode(p[1]));
            Assert.Equal("AK1", query["AccessKey"]);
            var expires = long.Parse(query["Expires"]);
            // Expires must lie about 1800 seconds ahead, and the 10-second slack allows for time
            // spent inside the call.
            Assert.InRange(expires - DateTimeOffset.UtcNow.ToUnixTimeSeconds(), 1790, 1800);
            // The restored signature joins four fields with |: the fixed first field, the expiry,
            // the path with its space written as %20, and the base64 of the secret.
            Assert.Equal("19700101|" + expires + "|Public/a%20b/x.unity3d|" + Convert.ToBase64String(Encoding.UTF8.GetBytes("SK1")),
                Unmix(query["Signature"]));
        }

        static void FillKeys(KeyValueList list, params (string key, string value)[] pairs)
        {
            // KeyValueList's item type and its fields are non-public, so a List of that nested
            // type is built by reflection and assigned to the items field, replacing what it held.
            var itemType = typeof(KeyValueList).GetNestedType("KeyValueItem", BindingFlags.NonPublic);
            var items = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(itemType));
            foreach (var (key, value) in pairs)
            {
                var item = Activator.CreateInstance(itemType, true);
                itemType.GetField("key", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(item, key);
                itemType.GetField("value", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(item, value);
                items.Add(item);
            }
            typeof(KeyValueList).GetField("items", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(list, items);
        }

        // The signature's swaps are listed after it (3 digits each, then their count): undo them in reverse.
        static string Unmix(string signature)
        {
            // The last three characters give the count, and count six-digit pairs of indexes come
            // before them. For example, a signature ending in "002" keeps its mixed text before
            // the 12 characters that precede the count.
            int count = int.Parse(signature.Substring(signature.Length - 3));
            string swaps = signature.Substring(signature.Length - 3 - count * 6, count * 6);
            var text = new StringBuilder(signature.Substring(0, signature.Length - 3 - count * 6));
            // Swaps are undone from last to first, because swaps that share an index would not
            // restore the text if replayed forwards.
            for (int i = count - 1; i >= 0; i--)
            {
                int a = int.Parse(swaps.Substring(6 * i, 3)), b = int.Parse(swaps.Substring(6 * i + 3, 3));
                (text[a], text[b]) = (text[b], text[a]);
            }
            return text.ToString();
        }
    }
}
