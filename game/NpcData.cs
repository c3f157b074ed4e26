/*
 * Persistent singleton that maps an NPC id and state to a sound key, then plays or stops that
 * sound through AudioManager under the audio/sfx/ prefix. A second instance destroys itself in
 * Awake.
 */
using DraveTia;
using UnityEngine;
public class NpcData:MonoBehaviour
{
    public static NpcData Instance;

    public NpcsData[] _data;

    public const string Base = "audio/sfx/";

    public void Awake()
    {
        if (Instance == null)
        {
            Instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else Destroy(gameObject);
    }

    public void PlaySound(int id,NpcState state,bool isLoop =false)
    {
        // Every sound listed for this id is stopped before the new one starts.
        StopAllSound(id);
        foreach (NpcsData item in _data)
        {
            if (item.id == id)
            {
                foreach (SubState data in item.subState)
                {
                    if (data.state == state)
                    {
                        // Only the first matching state of the first matching id is played, and no
                        // match plays nothing.
                        AudioManager.Play(Base + data.value, AudioPlayMode.Multiple, isLoop);
                        return;
                    }
                }
            }
        }
    }

    public string GetSoundKey(int id,NpcState state)
    {
        for (int i=0;i<_data.Length;i++)
        {
            if(_data[i].id ==id)
            {
                for (int j=0;j<_data[i].subState.Length;j++)
                {
                    if (state == _data[i].subState[j].state)
                        return _data[i].subState[j].value;
                }
            }
        }
        return null;
    }

    public void ReadData(int id, string state, bool isLoop = true)
    {
    }

    public void StopSound(int id, NpcState state = NpcState.走路)
    {
    }

    public void StopAllSound(int id)
    {
        foreach (NpcsData item in _data)
        {
            if (item.id == id)
            {
                foreach (SubState data in item.subState)
                {
                    AudioManager.Stop(Base + data.value);
                }
                // Only the first entry with this id is processed.
                return;
            }
        }
    }

    public void StopAllIdSound()
    {
        foreach (NpcsData item in _data)
        {
                foreach (SubState data in item.subState)
                {
                        AudioManager.Stop(Base + data.value);
                }
        }
    }

}
[System.Serializable]
public class NpcsData
{
    /// <summary>
    /// Lookups stop at the first entry with this id, so any later entries with the same id are
    /// never used.
    /// </summary>
    public int id;
    public SubState[] subState;
}
[System.Serializable]
public class SubState
{
    public NpcState state;
    public string value;
}
