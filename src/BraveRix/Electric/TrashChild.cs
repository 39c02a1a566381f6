/*
 * Controls one decoration group made of sprite children. SetSize picks how many sprites show and
 * sets their sprite and colliders, and the flip, rotate, offset and active calls act only on that
 * chosen set. OnDisable undoes the last position offset, so a pooled group returns in its original
 * layout.
 */
using System.Collections.Generic;
using UnityEngine;
using BraveRix.Electric;
using DG.Tweening;

namespace BraveRix.Electric
{
    public class TrashChild : MonoBehaviour
    {
        public SpriteRenderer[] trashes;
        public bool canRotate;
        private bool isAutoRotate;
        private int currSize;
        /// <summary>
        /// Sprites chosen by the last SetSize; the other methods work only on these.
        /// </summary>
        private List<SpriteRenderer> allTrashes = new List<SpriteRenderer>();
        private Vector3 offset = Vector3.zero;

        private void OnDisable()
        {
            // Moving by the negative offset restores the local positions before reuse.
            SetChildPositionOffset(-offset);
            offset = Vector3.zero;
        }

        /// <summary>
        /// Sprites past size are hidden. Size 1 swaps a random one of the first 4 sprites into slot 0,
        /// along with their positions, so needs at least 4 entries.
        /// </summary>
        public void SetSize(int size, bool enabledCollider)
        {
            allTrashes = new List<SpriteRenderer>();
            if (size == 1)
            {
                int random = Random.Range(0, 4);
                SpriteRenderer randomTrash = trashes[random];
                Vector3 randomPos = randomTrash.transform.localPosition;
                SpriteRenderer firstTrash = trashes[0];
                Vector3 firstPos = firstTrash.transform.localPosition;
                trashes[random] = firstTrash;
                trashes[random].transform.localPosition = randomPos;
                trashes[0] = randomTrash;
                trashes[0].transform.localPosition = firstPos;
            }
            currSize = size;
            // Objects whose name contains "01" use the second trash sprite and others the first,
            // capped at the array's last entry.
            int trashSpriteIndex = gameObject.name.Contains("01") ? 1 : 0;
            for (int i = 0; i < trashes.Length; i++)
            {
                if (i < size)
                {
                    // The draw size is saved so the renderer keeps its size after the sprite swap.
                    Vector3 drawSize = trashes[i].size;
                    trashes[i].enabled = true;
                    trashes[i].gameObject.SetActive(true);
                    trashes[i].sprite = MapChild.trashSprites[Mathf.Min(trashSpriteIndex, MapChild.trashSprites.Length - 1)];
                    trashes[i].size = drawSize;
                    if (trashes[i].GetComponent<BoxCollider2D>())
                    {
                        trashes[i].GetComponent<BoxCollider2D>().enabled = enabledCollider;
                    }
                    allTrashes.Add(trashes[i]);
                }
                else
                {
                    trashes[i].gameObject.SetActive(false);
                }
            }
        }

        public void SetFlip(float x = 1, float y = 1)
        {
            transform.SetScale(x, y);
        }

        public void SetHide(bool isRandom = false)
        {
            // With isRandom, the sprite at one random index of the full array is hidden and the
            // others are shown.
            int randIndex = Random.Range(0, trashes.Length);
            for (int i = 0; i < allTrashes.Count; i++)
            {
                allTrashes[i].gameObject.SetActive(!isRandom || randIndex != i);
            }
        }

        public void SetChildRotate(float rotate)
        {
            if (canRotate)
            {
                for (int i = 0; i < allTrashes.Count; i++)
                {
                    allTrashes[i].transform.SetRotation2D(rotate, Space.Self);
                }
            }
        }

        public void SetChildPositionOffset(Vector3 os)
        {
            // Offsets add up on the positions, but only the last one is remembered for OnDisable.
            offset = os;
            for (int i = 0; i < allTrashes.Count; i++)
            {
                allTrashes[i].transform.localPosition += os;
            }
        }

        public void SetActive(bool active)
        {
            for (int i = 0; i < allTrashes.Count; i++)
            {
                if (i < currSize)
                {
                    allTrashes[i].enabled = active && i < currSize;
                }
            }
        }
    }
}
