/*
 * Gets head-photo textures by URL through the shared PhotoWebClient instance. When
 * GetHeadPhotoTexture already returns a texture, the caller gets it at once; otherwise a download
 * starts and the caller is answered when it reports back. Either a C# callback or a Lua function
 * can receive the answer. Remove drops one URL's texture, and Dispose passes disposal on to
 * PhotoWebClient.
 */
using System;

using UnityEngine;

using BraveRix;

namespace LuaFramework
{
    /// <summary>
    /// 头像管理器.
    /// </summary>
    public class HeadManager : MonoBehaviour
    {
        /// <summary>
        /// 下载头像.
        /// </summary>
        /// <param name="photoUrl">头像URL.</param>
        /// <param name="action">下载完成回调方法.</param>
        [LuaInterface.NoToLua]
        public void Download(string photoUrl, Action<bool, Texture> action)
        {
            // A texture that is already available reaches the callback synchronously, before
            // Download returns.
            var photoData = PhotoWebClient.Instance.GetHeadPhotoTexture(photoUrl);
            if (photoData != null)
            {
                // A null action is allowed; a download still starts if no texture is available.
                if (action != null)
                {
                    action(true, photoData);
                }
            }
            else
            {
                // On failure the callback gets false and a null texture.
                PhotoWebClient.Instance.DownloadPhoto(photoUrl, (bool sucess, Texture head) =>
                {
                    if (sucess)
                    {
                        if (action != null)
                        {
                            action(true, head);
                        }
                    }
                    else
                    {
                        if (action != null)
                        {
                            action(false, null);
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 下载头像.
        /// </summary>
        /// <param name="photoUrl">头像URL.</param>
        /// <param name="func">下载完成回调方法.</param>
        public void Download(string photoUrl, LuaInterface.LuaFunction func)
        {
            // Lua variant: the function is called at most once and then disposed, so it cannot be
            // reused after this call.
            var photoData = PhotoWebClient.Instance.GetHeadPhotoTexture(photoUrl);
            if (photoData != null)
            {
                if (func != null)
                {
                    func.Call(true, photoData);
                    // Disposing after the single call releases the held Lua function reference.
                    func.Dispose();
                    func = null;
                }
            }
            else
            {
                PhotoWebClient.Instance.DownloadPhoto(photoUrl, (bool sucess, Texture head) =>
                {
                    if (sucess)
                    {
                        if (func != null)
                        {
                            func.Call(true, head);
                            func.Dispose();
                            func = null;
                        }
                    }
                    else
                    {
                        if (func != null)
                        {
                            // The explicit type arguments give the null literal a type, since
                            // inference cannot derive one from null.
                            func.Call<bool, Texture>(false, null);
                            func.Dispose();
                            func = null;
                        }
                    }
                });
            }
        }

        /// <summary>
        /// 移除头像.
        /// </summary>
        /// <param name="photoUrl">头像URL.</param>
        public void Remove(string photoUrl)
        {
            PhotoWebClient.Instance.RemoveHeadPhotoTexture2D(photoUrl);
        }

        public void Dispose()
        {
            // Acts on the shared PhotoWebClient singleton, not on any state held by this
            // component.
            PhotoWebClient.Instance.Dispose();
        }
    }
}
