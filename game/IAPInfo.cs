/*
 * Shows up to maxCount recent service messages in a Text label, each expiring on a queued
 * three-second schedule; AddInfo queues messages, and Update drops expired ones and rebuilds the
 * text whenever anything changed.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class IAPInfo : MonoBehaviour {
    public int maxCount = 5;

    Text label;

    List<InfoData> infoList;

    bool isDirty = false;
	void Awake () {
        infoList = new List<InfoData>();
        label = this.GetComponent<Text>();
	}

    public struct InfoData
    {
        public string info;
        public float expireTime;
    }

    public void AddInfo(string info)
    {
        InfoData data = new InfoData();
        data.info = info;
        if (infoList.Count > 0)
        {
            InfoData last = infoList[infoList.Count - 1];
            // Expiry chains off the previous entry, so three messages added at time 10 expire at
            // 13, 16 and 19 and leave one at a time.
            data.expireTime = last.expireTime + 3f;
        }
        else
        {
            data.expireTime = Time.time + 3f;
        }
        infoList.Add(data);

        isDirty = true;
    }

	// Update is called once per frame
	void Update () {
        bool isdirty = false;
        for (int i = infoList.Count - 1; i >= 0; i--)
        {
            var data = infoList[i];
            if (data.expireTime < Time.time)
            {
                infoList.RemoveAt(i);
                isdirty = true;
            }
        }
        if (isdirty || isDirty)
        {
            SetText();
        }
        isDirty = false;
	}

    void SetText()
    {
        string text = string.Empty;
        for (int i = 0; i < infoList.Count; i++)
        {
            if (i > maxCount - 1)
                break;
            text += infoList[i].info + "\n";
        }
        if (text.Length > 1)
            text = text.Substring(0, text.Length - 1);
        label.text = text;
    }
}
