/*
 * Switches between a check and an uncheck image and slides a knob image to the matching side with
 * a DOTween anchor tween. A press from UIEventListener flips IsOn and then calls onSwitch, unless
 * the knob is still moving or interactable is off. Setting IsOn from code makes the same visual
 * change without calling onSwitch, and IsOn_NoAni does so with a zero-length tween.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using DG.Tweening;

/// <summary>
/// 开关按钮
/// </summary>
[ExecuteInEditMode]
    public class Switch : UIBehaviour
    {
        public delegate void OnSwitchDelegate(bool bOn);

        public OnSwitchDelegate onSwitch;

        /// <summary>
        /// check图标Image
        /// </summary>
        public Image checkImage;
        /// <summary>
        /// uncheck图标Image
        /// </summary>
        public Image uncheckImage;

        /// <summary>
        /// 转换image
        /// </summary>
        public Image switchImage;
        /// <summary>
        /// 动画持续时间
        /// </summary>
        public float aniTime = 0.1f;
        /// <summary>
        /// 转换image 到背景左右边的偏移值
        /// </summary>
        public float switchOffset = 5f;
        /// <summary>
        /// 是否可交互操作
        /// </summary>
        public bool interactable = true;
        /// <summary>
        /// 是否启用切换动画
        /// </summary>
        public bool enableAni = true;
        /// <summary>
        /// 是否正在移动
        /// </summary>
        private bool _isMove;
        [SerializeField]
        private bool _isOn = true;
        /// <summary>
        /// 开启 或 关闭 状态
        /// </summary>
        public bool IsOn
        {
            get { return _isOn; }
            set
            {
                // An unchanged value does nothing, so no tween starts.
                if (value != _isOn)
                {
                    _isOn = value;
                    OnStateChange();
                }
            }
        }
         
        /// <summary>
        /// 设置开关状态（无动画）
        /// </summary>
        public bool IsOn_NoAni
        {
            set
            {
                if (value != _isOn)
                {
                    _isOn = value;

                    // enableAni is cleared only for this call, giving the tween zero duration,
                    // then restored.
                    bool enableAniTmp = enableAni;
                    enableAni = false;
                    OnStateChange();
                    enableAni = enableAniTmp;
                }
            }
        }

        protected override void Start()
        {
            // Assigns onDown rather than adding to it, replacing any handler already set on that
            // listener.
            UIEventListener.Get(gameObject).onDown = delegate (BaseEventData eventData)
            {
                if (!_isMove && interactable)
                {
                    // The setter runs OnStateChange before onSwitch sees the new state.
                    IsOn = !IsOn;
                    if (onSwitch != null)
                        onSwitch(IsOn);
                }
            };

            base.Start();
        }

        // 开关状态改变时
        void OnStateChange()
        {
            // Without all three images the state still flips, but nothing is shown or moved.
            if (switchImage && checkImage && uncheckImage)
            {
                checkImage.gameObject.SetActive(IsOn);
                uncheckImage.gameObject.SetActive(!IsOn);
                float targetX = 0;
                Vector2 checkSize = checkImage.rectTransform().sizeDelta;
                Vector2 switchSize = switchImage.rectTransform().sizeDelta;
                if (IsOn)
                {
                    // Puts the knob's edge switchOffset inside the check image's edge. A 100-wide
                    // check image, 40-wide knob and offset 5 give 25 for on and −25 for off.
                    targetX = checkSize.x / 2 - switchOffset - switchSize.x / 2;
                }
                else
                {
                    targetX = -(checkSize.x / 2 - switchOffset - switchSize.x / 2);
                }
                // Set before the tween and cleared in its OnComplete, blocking presses meanwhile.
                _isMove = true;

                switchImage.rectTransform().DOAnchorPosX(targetX, enableAni ? aniTime : 0).OnComplete(() =>
                 {
                     _isMove = false;
                 });
            }
        }
    }
