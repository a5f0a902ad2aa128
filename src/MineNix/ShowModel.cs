/*
 * Stages a model in its own off-screen slot under this object, points a given camera at it and
 * shows the camera's output on a UI RawImage through a new RenderTexture. Each call uses the next
 * slot; Init clears the slots. Render textures made here are tracked, so a replaced one is freed
 * only if this component created it.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace MineNix
{
    public class ShowModel : MonoBehaviour
    {
        public void OnShowModel(GameObject show, out GameObject newObj, Camera camera, RawImage rawImage, Vector3 camera_pos, Quaternion camera_rot)
        {
            GameObject gameObject = new GameObject();
            gameObject.SetActive(true);
            gameObject.transform.SetParent(base.transform);
            // Slots are 900 units apart on x at height 7000. For example, showIndex 2 gives x
            // 1800.
            gameObject.transform.localPosition = new Vector3(900 * this.showIndex, 7000f, 0f);
            newObj = new GameObject();
            newObj.SetActive(true);
            newObj.transform.SetParent(gameObject.transform);
            newObj.transform.localRotation = Quaternion.identity;
            show.transform.SetParent(newObj.transform);
            show.SetActive(true);
            show.transform.localPosition = Vector3.zero;
            // Only the part of the name after the last underscore is checked. For example,
            // "Item_Sword_Weapon" keeps the identity rotation, while other models are turned 180
            // degrees about y.
            bool flag = show.name.Split(new char[]
            {
                '_'
            })[show.name.Split(new char[]
            {
                '_'
            }).Length - 1].Contains("Weapon");
            if (flag)
            {
                show.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
            }
            else
            {
                show.transform.localRotation = Quaternion.Euler(0f, 180f, 0f);
            }
            foreach (Transform transform in show.GetComponentsInChildren<Transform>())
            {
                transform.gameObject.layer = LayerMask.NameToLayer("RenderTexture");
            }
            camera.transform.SetParent(gameObject.transform);
            camera.gameObject.SetActive(true);
            camera.transform.localPosition = camera_pos;
            camera.transform.localRotation = camera_rot;
            // 256 is the bit for layer 8, so the camera draws only that layer.
            camera.cullingMask = 256;
            camera.gameObject.SetActive(true);
            this.showIndex++;
            float height = rawImage.GetComponent<RectTransform>().rect.height;
            float width = rawImage.GetComponent<RectTransform>().rect.width;
            // The texture takes the RawImage's rect size, truncated to whole pixels.
            this.CreateRenderTexture(rawImage, camera, width, height);
        }

        public void Init()
        {
            this.showIndex = 0;
            for (int i = base.transform.childCount - 1; i >= 0; i--)
            {
                // Going backwards keeps the remaining child indices valid while destroying.
                Object.Destroy(base.transform.GetChild(i).gameObject);
            }
        }

        private void CreateRenderTexture(RawImage uiImage, Camera camera, float width, float height)
        {
            RenderTexture oldImageTexture = uiImage.texture as RenderTexture;
            RenderTexture oldCameraTexture = camera.targetTexture;
            RenderTexture renderTexture = new RenderTexture((int)width, (int)height, 24);
            renderTexture.Create();
            this.createdTextures.Add(renderTexture);
            uiImage.texture = renderTexture;
            camera.targetTexture = renderTexture;
            // Old textures are released only after the new one is assigned. If the image and
            // camera shared one texture, the second Remove fails, so it is destroyed just once.
            this.ReleaseCreated(oldImageTexture);
            this.ReleaseCreated(oldCameraTexture);
        }

        private void ReleaseCreated(RenderTexture texture)
        {
            if (texture != null && this.createdTextures.Remove(texture))
            {
                texture.Release();
                Object.Destroy(texture);
            }
        }

        /// <summary>
        /// Holds only the textures made by CreateRenderTexture, so ReleaseCreated leaves other
        /// textures untouched.
        /// </summary>
        private readonly List<RenderTexture> createdTextures = new List<RenderTexture>();

        private int showIndex;
    }
}
