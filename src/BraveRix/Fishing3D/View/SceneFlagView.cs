/*
 * Shows and animates the "LogoFlag" scene object according to the room type in the cached
 * room-setting reply. A ground-fish room activates it, loads its icon and starts an endless
 * crossing; a PvE-coin room hides it; any other room type leaves it as it is.
 */
using DG.Tweening;
using LuaFramework;
using BraveRix.Fishing3D.Model;
using FishNetMsgProtocol;
using UnityEngine;

namespace BraveRix.Fishing3D.View
{
    //Note: 场景播放飘旗
    public class SceneFlagView
    {
        private GameObject FlagGo;
        private Transform FlagTra;
        private Tweener tweener;

        public void InitFlag()
        {
            FlagGo = GameObject.Find("LogoFlag");
            FlagTra = FlagGo.transform;

            var roomSettingInfo = NetworkDataModel.Get<SRspRoomSetting>(NetMsgType.ID_GAME_MSG_RoomSetting);
            if (roomSettingInfo.roomtype == (uint)GameCitySceneType.GameCitySceneType_GroundFish)
            {
                FlagGo.SetActive(true);
                // A null head URL becomes empty, which SetFlagIcon treats as no icon.
                SetFlagIcon(roomSettingInfo.matchseting.shopheadurl ?? "");
                FlagMove();
            }
            else if (roomSettingInfo.roomtype == (uint)GameCitySceneType.GameCitySceneType_PvECoin) 
            {
                FlagGo.SetActive(false);
            }           
        }

        private void FlagMove()
        {
            UnityEngine.Random.InitState((int)System.DateTime.Now.Ticks);
            // Integer Range, so Y is a whole number from -200 up to 79.
            float postY = UnityEngine.Random.Range(-200, 80);
            // Integer Range gives -1 or 0, which the branch maps to -1 or 1, so the flag starts at
            // x -800 or 800 with equal odds.
            float direction = UnityEngine.Random.Range(-1, 1);
            if (direction < 0)
            {
                direction = -1f;
            }
            else
            {
                direction = 1f;
            }

            FlagTra.localPosition = new Vector3(direction * 800, postY, 1999);
            // Crosses to the mirrored X over 60 seconds after a 3 second delay; on completion it
            // calls itself, so each pass picks a new height and side.
            tweener = FlagTra.DOLocalMoveX(-FlagTra.localPosition.x, 60f).SetEase(Ease.Linear).SetDelay(3f).OnComplete(() =>
            {
                tweener.Kill();
                tweener = null;
                FlagMove();
            });
        }

        private void SetFlagIcon(string url)
        {
            if (url != "")
            {
                LuaHelper.GetHeadManager().Download(url, (bool sucess, Texture t) =>
                {
                    if (sucess)
                    {
                        // The texture is applied only on a successful download; a failure leaves
                        // the current texture.
                        FlagGo.GetComponent<WavySprite>().texture = (Texture2D)t;
                    }
                });
            }
        }
    }
}
