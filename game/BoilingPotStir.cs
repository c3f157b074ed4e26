/*
 * A boiling step that starts the pot stirring and counts as complete once the pot's stir progress
 * reaches 1. With changeDegree set, it collects food materials under the drop collider at start
 * and drives their _Degree by stir progress each frame; changeColor acts only alongside it,
 * blending _Color toward finalColor.
 */
using UnityEngine;
using System.Collections.Generic;

[XLua.Hotfix]
public class BoilingPotStir : BoilingStepBase
{
    [Tooltip("触发时是否修改食物成熟度")]
    public bool changeDegree = false;
    [Tooltip("触发时是否修改食物饱和度")]
    public bool changeColor = false;
    [Tooltip("食物变化完成时的颜色")]
    public Color finalColor = Color.white;

    [Tooltip("需要变化的食物的主材质集合")]
    private List<Material> foodMats;
    [Tooltip("需要变化的食物的主材质初始颜色集合")]
    private List<Color> foodInitColors;

    private bool started;

    [XLua.BlackList]
    public override void StartStep(object controller)
    {
        base.StartStep(controller);
        this.boilCtrl.pot.Stir(boilCtrl.progressPos);
        started = true;

        if (changeDegree)
        {
            foodMats = new List<Material>();
            if (changeColor)
            {
                foodInitColors = new List<Color>();
            }
            for (int i = 0; i < boilCtrl.DropCollider.transform.childCount; i++)
            {
                Transform food = boilCtrl.DropCollider.transform.GetChild(i);
                Renderer r = food.GetComponentInChildren<Renderer>();
                // Checks only the first Renderer under each direct child of the drop collider;
                // reading material rather than sharedMaterial gives each food its own instance to
                // edit.
                if (r != null && r.sharedMaterial.shader.name.StartsWith("Unlit/StirFryFood"))
                {
                    foodMats.Add(r.material);

                    if (changeColor)
                    {
                        foodInitColors.Add(r.material.GetColor("_Color"));
                    }
                }
            }
        }
    }

    [XLua.BlackList]
    void Update()
    {
        if (started && !StepCompleted)
        {
            StepCompleted = boilCtrl.pot.StirProgress == 1;
            if (changeDegree)
            {
                for(int i = 0; i < foodMats.Count; i++)
                {
                    Material mat = foodMats[i];
                    mat.SetFloat("_Degree", boilCtrl.pot.StirProgress);
                    if (changeColor)
                    {
                        // Colors are added in step with materials, so index i of both lists is the
                        // same food; at progress 0.5 the color sits halfway from its start color
                        // to finalColor.
                        mat.SetColor("_Color", Color.Lerp(foodInitColors[i], finalColor, boilCtrl.pot.StirProgress));
                    }
                }
            }
        }
    }
}
