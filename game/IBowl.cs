/*
 * A bowl that finishes its presentation and gives fill positions by index.
 */
using UnityEngine;

public interface IBowl
{
    void CompletePresentation();

    Transform GetFillPosition(int index);
}
