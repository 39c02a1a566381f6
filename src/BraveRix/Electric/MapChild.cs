/*
 * Builds one road tile of the map from a theme's sprite set and arranges its pieces. A static
 * cache is filled by LoadSprites through the "Electric" resource manager, then sorted into named
 * slots by FillMapSprites. Every MapChild, MapCorner and MapJumpBorder reads those shared slots,
 * so the load must finish before SetSprite or either SetSize runs. For each tile, SetType picks
 * one child piece from the current and previous map types, sets the rotation and applies the
 * sprites. SetScale, ShowText and Run later resize, label or toggle that tile, and destroying any
 * tile clears the shared cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using LuaFramework;
using UnityEngine;

namespace BraveRix.Electric
{
    public class MapChild : MonoBehaviour
    {
        /// <summary>
        /// Theme sprite slots are static and shared by every tile; FillMapSprites fills them, and
        /// Unload sets them back to null.
        /// </summary>
        public static Sprite starSprite = null;
        public static Sprite[] normalSprites = null;
        public static Sprite[] connerSprites = null;
        public static Sprite[] trashSprites = null;
        public static Sprite startSprites = null;
        public static Sprite jumpStartSprites = null;
        public static Sprite jumpEndSprites = null;
        public static Sprite actionSprites = null;
        public static Sprite smallSprites = null;
        public static Sprite smallStartSprites = null;
        public static Sprite smallEndSprites = null;

        /// <summary>
        /// Holds every Sprite of the loaded theme; null means nothing is loaded yet or a load is
        /// still pending, and LoadSprites uses that to decide whether to queue a callback.
        /// </summary>
        private static Sprite[] allSprites = null;

        public static string currentSpriteName = null;
        /// <summary>
        /// Collects callbacks from same-name LoadSprites calls made while the load is pending; they
        /// run once after the load's own callback.
        /// </summary>
        private static Action onSpritesLoaded = null;
        /// <summary>
        /// Counts normal tiles across all instances so SetSprite can cycle through normalSprites;
        /// nothing in this class resets it.
        /// </summary>
        public static int normalRoadCount = 0;

        /// <summary>
        /// Looked up again on every access; any exception from the lookup is swallowed, logged as a
        /// warning and turned into null.
        /// </summary>
        private static ResourceManager resourceManager
        {
            get
            {
                try
                {
                    return LuaHelper.GetResourceManager("Electric");
                }
                catch
                {
                    Debug.LogWarning("ResourceManager is null!");
                    return null;
                }
            }
        }

        /// <summary>
        /// Loading the name that is already current skips the reload. In that case onLoadDone runs
        /// at once if the sprites are ready, or waits in onSpritesLoaded if they are not.
        /// </summary>
        public static void LoadSprites(string name, Action onLoadDone)
        {
            if (currentSpriteName == name)
            {
                // While the theme's sprites still load, the callback waits for them.
                if (allSprites == null)
                {
                    onSpritesLoaded += onLoadDone;
                    return;
                }

                if (onLoadDone != null)
                {
                    onLoadDone.Invoke();
                }

                return;
            }

            // Switching to a different theme first drops the old slots, so no tile can read a mix
            // of two themes.
            Unload();
            // The name is set before the load finishes so that FillMapSprites can build the theme
            // prefixes. A second call with the same name during an async load is called back after
            // this one.
            currentSpriteName = name;

            if (resourceManager != null)
            {
                // A non-null group means the assets are already available, and loadDone then runs
                // synchronously inside this call.
                UnityEngine.Object[] tObjs = resourceManager.GetAssetObjectGroup(name);
                Action<UnityEngine.Object[]> loadDone = (objs) =>
                {
                    // The type test is exact, so only objects whose runtime type is Sprite itself
                    // are kept; objects of any other type are dropped.
                    allSprites = objs.Where(x => x.GetType() == typeof(Sprite))
                        .Select(x => x as Sprite)
                        .ToArray();
                    FillMapSprites();

                    if (onLoadDone != null)
                    {
                        onLoadDone.Invoke();
                    }

                    // The waiting list is copied and cleared before it runs. A callback that
                    // queues itself again is therefore kept for a later load and not invoked in
                    // this round.
                    Action waiting = onSpritesLoaded;
                    onSpritesLoaded = null;
                    if (waiting != null)
                    {
                        waiting.Invoke();
                    }
                };

                if (tObjs == null)
                {
                    resourceManager.LoadAllAssets(name, true, typeof(Sprite), loadDone);
                }
                else
                {
                    loadDone.Invoke(tObjs);
                }
            }
            else
            {
                Debug.LogError("ResourceManager is null !");
            }
        }

        /// <summary>
        /// Matching is by substring, and FirstOrDefault leaves a slot null when no name matches.
        /// With theme "Ice", the star slot matches names containing "ice_base_star", normal matches
        /// "ice_normal" and start matches "ice_start". The other slots use fixed, unprefixed
        /// substrings.
        /// </summary>
        private static void FillMapSprites()
        {
            starSprite = allSprites.FirstOrDefault(x => x.name.Contains(currentSpriteName.ToLower() + "_base_star"));
            normalSprites = allSprites.Where(x => x.name.Contains(currentSpriteName.ToLower() + "_normal")).ToArray();
            // Kept in asset order; SetSprite picks corner pieces from this array by position.
            connerSprites = allSprites.Where(x => x.name.Contains("conner")).ToArray();
            trashSprites = allSprites.Where(x => x.name.Contains("trash")).ToArray();
            startSprites = allSprites.FirstOrDefault(x => x.name.Contains(currentSpriteName.ToLower() + "_start"));
            actionSprites = allSprites.FirstOrDefault(x => x.name.Contains("action"));
            jumpStartSprites = allSprites.FirstOrDefault(x => x.name.Contains("jump_start"));
            jumpEndSprites =  allSprites.FirstOrDefault(x => x.name.Contains("jump_end"));
            smallSprites = allSprites.FirstOrDefault(x => x.name.Contains("small_center"));
            smallEndSprites = allSprites.FirstOrDefault(x => x.name.Contains("small_end"));
            smallStartSprites = allSprites.FirstOrDefault(x => x.name.Contains("small_start"));
        }

        private static void Unload()
        {
            if (allSprites != null)
            {
                starSprite = null;
                normalSprites = null;
                connerSprites = null;
                trashSprites = null;
                startSprites = null;
                actionSprites = null;
                jumpStartSprites = null;
                jumpEndSprites = null;
                smallSprites = null;
                smallEndSprites = null;
                smallStartSprites = null;
            }

            allSprites = null;
            // Clearing the name lets the next LoadSprites call with any name, even the same one,
            // do a full reload.
            currentSpriteName = null;
        }

        public GameObject action = null;
        public GameObject star = null;
        public GameObject uprightTap = null;
        public GameObject upleftTap = null;
        public GameObject rightupTap = null;
        public GameObject leftupTap = null;
        public GameObject jumpTap = null;
        /// <summary>
        /// Child names must be unique, because SetType adds them to a dictionary, and must include
        /// the keys the lookups below use: start, end, normal, jump, small, leftup, rightup, upleft
        /// and upright.
        /// </summary>
        public GameObject[] allChildren = null;

        /// <summary>
        /// Set from outside this class; Reset clears them, and Run toggles them together with the
        /// tile.
        /// </summary>
        [HideInInspector] public GameObject corner = null;
        [HideInInspector] public GameObject jumpEnd = null;
        [HideInInspector] public TrashChild trash = null;

        /// <summary>
        /// Rebuilt from allChildren by every SetType call; ShowText, GetRotateByType, SetScale and
        /// SetSprite need SetType to have run first.
        /// </summary>
        private Dictionary<string, GameObject> childrenDic;
        /// <summary>
        /// The piece SetType actually shows, which can differ from playerState.mapType. For
        /// example, RIGHTUP after UP shows "upright" and records RIGHT. SetSprite switches on this
        /// value.
        /// </summary>
        private MapType actualType;

        public PlayerState playerState = new PlayerState();

        /// <summary>
        /// Hides every piece, tap label and the action marker, and restores rotation 0 and scale 1,
        /// so SetType starts from a blank tile.
        /// </summary>
        private void Reset()
        {
            action.SetActive(false);
            star.SetActive(false);

            for (int i = 0; i < allChildren.Length; i++)
            {
                allChildren[i].SetActive(false);
            }

            transform.SetRotation2D(0);
            transform.SetScale(1);

            if (upleftTap)
            {
                upleftTap.SetActive(false);
            }

            if (uprightTap)
            {
                uprightTap.SetActive(false);
            }

            if (leftupTap)
            {
                leftupTap.SetActive(false);
            }

            if (rightupTap)
            {
                rightupTap.SetActive(false);
            }

            if (jumpTap)
            {
                jumpTap.SetActive(false);
            }

            trash = null;
            corner = null;
            jumpEnd = null;
        }
        
        void Awake()
        {
        }

        /// <summary>
        /// The sprite cache is static, so destroying any one tile clears it for all of them.
        /// </summary>
        private void OnDestroy()
        {
            Unload();
        }

        /// <summary>
        /// Shows or hides the tile together with the corner, jump end and trash objects linked to
        /// it.
        /// </summary>
        public void Run(bool active, bool animate)
        {
            gameObject.SetActive(active);

            if (corner != null)
            {
                corner.SetActive(active);
            }

            if (jumpEnd != null)
            {
                jumpEnd.SetActive(active);
            }

            if (trash != null)
            {
                trash.SetActive(active);
            }
        }

        /// <summary>
        /// Dictionary.Add throws if two children share a name.
        /// </summary>
        public void SetType(PlayerState code, MapType preType)
        {
            childrenDic = new Dictionary<string, GameObject>();

            foreach (var child in allChildren)
            {
                childrenDic.Add(child.name, child);
            }

            Reset();

            // The fields are copied into this tile's own state rather than keeping the caller's
            // object; isStar always starts false.
            playerState.mapType = code.mapType;
            playerState.isJump = code.isJump;
            playerState.atTime = code.atTime;
            playerState.isSmall = code.isSmall;
            playerState.isCamera = code.isCamera;
            playerState.isStar = false;

            // Shows the action marker for END and for any MapType whose value is at or above it.
            action.SetActive(playerState.mapType >= MapType.END);

            if (playerState.mapType == MapType.START)
            {
                childrenDic["start"].SetActive(true);
                actualType = MapType.START;
            }
            else if (playerState.mapType == MapType.END)
            {
                childrenDic["end"].SetActive(true);
                actualType = MapType.END;
            }
            else if (playerState.mapType == MapType.NORMAL)
            {
                // isNewVersion always returns true, so a jump tile is shown whenever isJump is
                // set.
                if (playerState.isJump && isNewVersion())
                {
                    childrenDic["jump"].SetActive(true);
                    actualType = MapType.JUMP;
                }
                else
                {
                    childrenDic["normal"].SetActive(true);
                    actualType = MapType.NORMAL;
                }
                // A straight piece keeps the heading of the previous tile. After LEFTUP it turns
                // to +45 degrees, after RIGHTUP to -45, and otherwise stays at 0.
                if (preType == MapType.NORMAL || preType == MapType.UP)
                {
                    transform.SetRotation2D(0);
                }
                else if (preType == MapType.LEFTUP)
                {
                    transform.SetRotation2D(45);
                }
                else if (preType == MapType.RIGHTUP)
                {
                    transform.SetRotation2D(-45);
                }
            }
            else if (playerState.mapType == MapType.UP)
            {
                // A vertical tile after a diagonal uses the matching corner piece with no
                // rotation; other previous types show no piece.
                if (preType == MapType.NORMAL || preType == MapType.UP)
                {
                    if (playerState.isJump && isNewVersion())
                    {
                        childrenDic["jump"].SetActive(true);
                        actualType = MapType.JUMP;
                    }
                    else
                    {
                        childrenDic["normal"].SetActive(true);
                        actualType = MapType.NORMAL;
                    }
                    transform.SetRotation2D(0);
                }
                else if (preType == MapType.LEFTUP)
                {
                    childrenDic["leftup"].SetActive(true);
                    actualType = MapType.LEFTUP;
                }
                else if (preType == MapType.RIGHTUP)
                {
                    childrenDic["rightup"].SetActive(true);
                    actualType = MapType.RIGHTUP;
                }
            }
            else if (playerState.mapType == MapType.RIGHTUP)
            {
                // A diagonal after UP uses the "upright" or "upleft" corner piece and records RIGHT
                // or LEFT.
                if (preType == MapType.UP)
                {
                    childrenDic["upright"].SetActive(true);
                    actualType = MapType.RIGHT;
                }
                else if (preType == MapType.RIGHTUP)
                {
                    if (playerState.isJump && isNewVersion())
                    {
                        childrenDic["jump"].SetActive(true);
                        actualType = MapType.JUMP;
                    }
                    else
                    {
                        childrenDic["normal"].SetActive(true);
                        actualType = MapType.NORMAL;
                    }
                    transform.SetRotation2D(-45);
                }
            }
            else if (playerState.mapType == MapType.LEFTUP)
            {
                if (preType == MapType.UP)
                {
                    childrenDic["upleft"].SetActive(true);
                    actualType = MapType.LEFT;
                }
                else if (preType == MapType.LEFTUP)
                {
                    if (playerState.isJump && isNewVersion())
                    {
                        childrenDic["jump"].SetActive(true);
                        actualType = MapType.JUMP;
                    }
                    else
                    {
                        childrenDic["normal"].SetActive(true);
                        actualType = MapType.NORMAL;
                    }
                    transform.SetRotation2D(45);
                }
            }

            // Sprites are applied last, because SetSprite reads actualType and the action marker's
            // state set above.
            SetSprite();
        }

        /// <summary>
        /// Only the first match applies, checked in the order upleft, upright, leftup, rightup,
        /// jump. Each tap object needs a TextMesh component.
        /// </summary>
        public void ShowText(string text)
        {
            // The tap object of the active corner or jump child gets the text. Any trash attached
            // to this tile is recycled once and then dropped.
            if (upleftTap && childrenDic["upleft"].activeSelf)
            {
                // Inside this branch the piece is known to be active, so this always shows the tap
                // label.
                upleftTap.SetActive(childrenDic["upleft"].activeSelf);
                upleftTap.GetComponent<TextMesh>().text = text;
            }
            else if (uprightTap && childrenDic["upright"].activeSelf)
            {
                uprightTap.SetActive(childrenDic["upright"].activeSelf);
                uprightTap.GetComponent<TextMesh>().text = text;
            }
            else if (leftupTap && childrenDic["leftup"].activeSelf)
            {
                leftupTap.SetActive(childrenDic["leftup"].activeSelf);
                leftupTap.GetComponent<TextMesh>().text = text;
            }
            else if (rightupTap && childrenDic["rightup"].activeSelf)
            {
                rightupTap.SetActive(childrenDic["rightup"].activeSelf);
                rightupTap.GetComponent<TextMesh>().text = text;
            }
            else if (jumpTap && childrenDic["jump"].activeSelf)
            {
                jumpTap.SetActive(childrenDic["jump"].activeSelf);
                jumpTap.GetComponent<TextMesh>().text = text;
            }

            if (trash != null)
            {
                trash.Recycle();
                trash = null;
            }
        }

        /// <summary>
        /// For a straight piece this returns the tile's real rotation: 45, -45 or 0, as SetType set
        /// it.
        /// </summary>
        public float GetRotateByType()
        {
            if (childrenDic["normal"].activeSelf)
            {
                return transform.GetRotation2D();
            }

            // Corner pieces report half of the 45 degree turn: +22.5 for the left ones and -22.5
            // for any other non-normal piece.
            if (childrenDic["leftup"].activeSelf || childrenDic["upleft"].activeSelf)
            {
                return 22.5f;
            }

            // Start, end, jump, small and right-side corner pieces all reach this value.
            return -22.5f;
        }

        public bool isNewVersion()
        {
            return true;
        }

        /// <summary>
        /// An xScale below 1 swaps the straight piece for the narrow "small" piece; yScale becomes
        /// the piece's height in local units.
        /// </summary>
        public void SetScale(float xScale, float yScale)
        {
            childrenDic["small"].SetActive(xScale < 1);
            childrenDic["normal"].SetActive(xScale >= 1);

            if (xScale < 1)
            {
                // The current size is copied so only its height changes; the width is written back
                // unchanged after the sprite is assigned.
                var smallCenterSize = childrenDic["small"].transform.GetChild(0).GetComponent<SpriteRenderer>().size;
                smallCenterSize.y = yScale;

                var smallEndScaleX = childrenDic["small"].transform.GetChild(1).GetScaleX();
                
                childrenDic["small"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = smallSprites;
                childrenDic["small"].transform.GetChild(0).GetComponent<SpriteRenderer>().size = smallCenterSize;
                // The end cap keeps its x scale and takes yScale as its y scale.
                childrenDic["small"].transform.GetChild(1).SetScale(smallEndScaleX, yScale);

                // Recorded so that a later SetSprite call fills the small piece rather than the
                // straight one.
                actualType = MapType.SMALL;
            }
            else
            {
                // The start cap keeps its x scale and is stretched to yScale.
                var normalRoadStartScaleX = childrenDic["normal"].transform.GetChild(0).GetScaleX();
                childrenDic["normal"].transform.GetChild(0).SetScale(normalRoadStartScaleX, yScale);

                var normalRoadEndSprite = childrenDic["normal"].transform.GetChild(1).GetComponent<SpriteRenderer>();
                // With two children, the road body takes the full height. With three, the height
                // is split between the body and a middle part placed directly above it. For
                // example, yScale 4 gives each a height of 2, with the middle part at local y 4.
                if (childrenDic["normal"].transform.childCount == 2)
                {
                    normalRoadEndSprite.SetSizeY(yScale);
                }
                else
                {
                    normalRoadEndSprite.SetSizeY(yScale * 0.5f);

                    var middleSprite = childrenDic["normal"].transform.GetChild(2).GetComponent<SpriteRenderer>();
                    middleSprite.SetSizeY(yScale * 0.5f);
                    middleSprite.transform.SetLocalY(yScale);

                    // Random.Range with int arguments excludes the upper bound, so this picks 0 or
                    // 1 and mirrors both parts to +1 or -1 with equal odds.
                    var scaleX = UnityEngine.Random.Range(0, 2) == 0 ? 1 : -1;
                    normalRoadEndSprite.transform.SetScaleX(scaleX); //左右镜像
                    middleSprite.transform.SetScaleX(scaleX);        //左右镜像
                }
            }
        }

        /// <summary>
        /// Reads the static theme slots, so LoadSprites must have completed; an empty slot leaves a
        /// null sprite on the renderer.
        /// </summary>
        public void SetSprite()
        {
            if (star)
            {
                star.GetComponent<SpriteRenderer>().sprite = starSprite;
            }

            if (action.activeSelf)
            {
                action.GetComponent<SpriteRenderer>().sprite = actionSprites;
            }

            switch (actualType)
            {
                case MapType.NORMAL:
                {
                    // Straight tiles cycle through the theme's normal sprites in creation order.
                    // With 3 sprites and a count of 7, the index is 1, and the count then becomes
                    // 8.
                    var index = normalRoadCount % normalSprites.Length;
                    childrenDic["normal"].transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = normalSprites[index];

                    // A third child exists only on the split layout that SetScale also handles,
                    // and it gets the same sprite as the body.
                    if (childrenDic["normal"].transform.childCount >= 3)
                    {
                        childrenDic["normal"].transform.GetChild(2).GetComponent<SpriteRenderer>().sprite = normalSprites[index];
                    }

                    normalRoadCount++;
                    break;
                }
                case MapType.START:
                {
                    childrenDic["start"].transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = startSprites;
                    break;
                }
                case MapType.END:
                {
                    childrenDic["end"].transform.GetChild(1).GetComponent<SpriteRenderer>().sprite = startSprites;
                    break;
                }
                case MapType.SMALL:
                {
                    childrenDic["small"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = smallSprites;
                    break;
                }
                case MapType.JUMP:
                {
                    childrenDic["jump"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite = jumpStartSprites;
                    break;
                }
                // Corner pieces take fixed positions in connerSprites: LEFT 0, LEFTUP 1, RIGHT 2,
                // RIGHTUP 3. Each index is clamped to the last element, so with 2 corner sprites
                // RIGHT uses index 1.
                case MapType.LEFT:
                {
                    childrenDic["upleft"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
                        connerSprites[Mathf.Min(0, connerSprites.Length - 1)];
                    break;
                }
                case MapType.LEFTUP:
                {
                    childrenDic["leftup"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
                        connerSprites[Mathf.Min(1, connerSprites.Length - 1)];
                    break;
                }
                case MapType.RIGHT:
                {
                    childrenDic["upright"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
                        connerSprites[Mathf.Min(2, connerSprites.Length - 1)];
                    break;
                }
                case MapType.RIGHTUP:
                {
                    childrenDic["rightup"].transform.GetChild(0).GetComponent<SpriteRenderer>().sprite =
                        connerSprites[Mathf.Min(3, connerSprites.Length - 1)];
                    break;
                }
                default:
                {
                    break;
                }
            }
        }
    }


    /// <summary>
    /// A two-part connector whose ends use the small start and end sprites from the shared cache,
    /// spaced size units apart.
    /// </summary>
    public class MapCorner : MonoBehaviour
    {
        public Transform bottom;
        public Transform top;

        public void SetSize(float size)
        {
            SpriteRenderer bsr = bottom.transform.GetChild(0).GetComponent<SpriteRenderer>();
            SpriteRenderer tsr = top.transform.GetChild(0).GetComponent<SpriteRenderer>();

            // Sizes are captured before the sprite swap and written back after it, so each end
            // keeps its current dimensions.
            var bs = bsr.size;
            var ts = tsr.size;

            bsr.sprite = MapChild.smallStartSprites;
            bsr.size = bs;

            tsr.sprite = MapChild.smallEndSprites;
            tsr.size = ts;

            // Bottom sits at the origin and top at local y equal to size, so size is the vertical
            // distance between the two ends.
            bottom.SetLocalY(0);
            top.SetLocalY(size);
        }
    }


    /// <summary>
    /// Places the jump end sprite from the shared cache at local y equal to size above this
    /// object's origin.
    /// </summary>
    public class MapJumpBorder : MonoBehaviour
    {
        public Transform child;

        public void SetSize(float size)
        {
            child.GetComponent<SpriteRenderer>().sprite = MapChild.jumpEndSprites;
            child.SetLocalY(size);
        }
    }

    /// <summary>
    /// Serializable lets Unity store and show this group of fields inside a component that holds
    /// it.
    /// </summary>
    [Serializable]
    public class MapPrefab
    {
        public string name;
        /// <summary>
        /// Prefabs used to build tiles, corners, jump borders and trash for one entry, with the
        /// colour lists beside them.
        /// </summary>
        public MapChild childPrefab;
        public MapCorner cornerPrefab;
        public MapJumpBorder jumpPrefab;
        public TrashChild[] trashObjPrefabs;
        public Color[] bgColors;
        public Color[] lightColors;
    }
}
