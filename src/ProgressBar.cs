/*
 * Shows a fill level by resizing a front image, and an optional second front image, on a 0 to 1000
 * scale. Value stores a 0 to 1 target and converts it to the integer _curValue. With aniTime 0 the
 * displayed ProgressValue jumps there at once; otherwise Update moves it there in steps and raises
 * mComplete on arrival. Each change of ProgressValue resizes the images through setProgress.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using UnityEngine.Events;

/// <summary>
/// 进度条控件
/// </summary>
[ExecuteInEditMode]
    public class ProgressBar : UnityEngine.EventSystems.UIBehaviour
    {
        #region 变量
        [Range(0, 1)]
        [SerializeField]
        private float _value;
        [SerializeField]
        private Image _backImage;
        [SerializeField]
        private Image _frontImage;
        [SerializeField]
        private Image _aniFrontImage;
        /// <summary>
        /// Seconds for a full sweep of the scale; 0 turns the animation off.
        /// </summary>
        public float aniTime = 0.0f;
        private float xPaddingPer = 0.0f;
        private float yPaddingPer = 0.0f;
        #endregion

        public UnityEvent mComplete = new UnityEvent();

        #region 属性
        /// <summary>
        /// Target on the 0.._maxValue scale, truncated: Value 0.4567 gives 456.
        /// </summary>
        private int _curValue = 0;
        public float Value
        {
            get
            {
                return this._value;
            }
            set
            {
                this._value = Mathf.Clamp(value, 0, 1);
                this._curValue = (int)(this._value * _maxValue);
                this.updateProgress();
            }
        }

        /// <summary>
        /// Zeroes aniTime around the Value set so updateProgress snaps the display, then restores
        /// it.
        /// </summary>
        public float ValueNoAnim
        {
            set
            {
                float aniTmp = aniTime;
                aniTime = 0;
                Value = value;
                aniTime = aniTmp;
            }
        }

        private int _maxValue = 1000;
        public int MaxValue
        {
            get
            {
                return this._maxValue;
            }
        }

        private int _ProgressValue = 0;
        public int ProgressValue
        {
            get
            {
                return this._ProgressValue;
            }
            set
            {
                this._ProgressValue = Mathf.Clamp(value, 0, this._maxValue);
                this.setProgress();
            }
        }

        #endregion

		/// <summary>
		/// Needs _frontImage assigned. Its x offset and sizeDelta.y are stored relative to the bar,
		/// so UpdateProgress can rescale them in play mode; an offset of 4 on a 400-wide bar gives
		/// 0.01.
		/// </summary>
		protected override void Awake()
		{
			Vector2 size = this._frontImage.rectTransform.sizeDelta;
			Vector2 imagePos = this._frontImage.rectTransform.anchoredPosition;
			Rect thisRect = transform.rectTransform().rect;

            xPaddingPer = imagePos.x / thisRect.size.x;
            yPaddingPer = size.y / thisRect.size.y;

            this.updateProgress();
            base.Awake();
		}
		
		void Update()
        {
            // Runs in edit mode too. Each step is fixedDeltaTime/aniTime of the full scale,
            // rounded up to at least 1: with 0.02 and 0.5 that is 40 units per Update, or 25
            // Updates for a full sweep.
            if (aniTime>0 && ProgressValue != _curValue)
            {
                float stepbase = Mathf.Ceil(Time.fixedDeltaTime / aniTime * _maxValue);

                this.ProgressValue = (int)Mathf.MoveTowards(ProgressValue, _curValue, stepbase);
                // mComplete is raised only here, so a snap with aniTime 0 does not raise it.
                if (ProgressValue == _curValue)
                {
                    mComplete.Invoke();
                }
            }
        }

        #region image
        public Image BackImage
        {
            get { return _backImage; }
            set 
            { 
                _backImage = value;
                ResetTransform(_backImage);
                updateProgress();
            }
        }

        public Image FrontImage
        {
            get { return _frontImage; }
            set 
            {
                _frontImage = value;
                ResetTransform(_frontImage);
                updateProgress();
            }
        }

        public Image AniFrontImage
        {
            get { return _aniFrontImage; }
            set
            {
                _aniFrontImage = value;
                ResetTransform(_aniFrontImage);
                updateProgress();
            }
        }

        /// <summary>
        /// Stretches the image over the bar with a left-middle pivot and no offsets, the layout
        /// UpdateProgress expects: a negative sizeDelta.x then trims the image from the right.
        /// </summary>
        void ResetTransform(Image image)
        {
            if (image)
            {
                image.rectTransform.anchorMin = new Vector2(0,0);
                image.rectTransform.anchorMax = new Vector2(1, 1);
                image.rectTransform.pivot = new Vector2(0, 0.5f);
                image.rectTransform.anchoredPosition = Vector2.zero;
                image.rectTransform.sizeDelta = Vector2.zero;
                image.rectTransform.localScale = Vector3.one;
            }
        }

        /// <summary>
        /// With offset p, bar width W and fill f, sizeDelta.x = −2p + (2p − W)(1 − f). For W 400
        /// and p 4: f 1 gives −8 (392 wide), f 0.5 gives −204 (196 wide), and f 0 gives −400
        /// (empty). In the editor the current offset is used and the height is left alone.
        /// </summary>
        void UpdateProgress(Image img)
        {
            if(img != null)
            {
                Vector2 size = img.rectTransform.sizeDelta;
                Vector2 imagePos = img.rectTransform.anchoredPosition;
                Rect thisRect = transform.rectTransform().rect;
                float thisWidth = thisRect.size.x;
                float thisHeight = thisRect.size.y;

                if(Application.isPlaying)
                {
                    imagePos.x = xPaddingPer * thisWidth;
                    float curImagePosX = imagePos.x * 2;
                    img.rectTransform.anchoredPosition = imagePos;
                    size.x = (-curImagePosX) + (curImagePosX - thisWidth) * (1 - (ProgressValue * 1.0f / _maxValue));
                    size.y = thisHeight * yPaddingPer;
                }
                else
                {
                    float curImagePosX = imagePos.x * 2;
                    size.x = (-curImagePosX) + (curImagePosX - thisWidth) * (1 - (ProgressValue * 1.0f / _maxValue));
                }

                img.rectTransform.sizeDelta = size;
            }
        }

        private void updateProgress()
        {
            if (aniTime == 0)
            {
                ProgressValue = _curValue;
            }
        }

        /// <summary>
        /// The second image is shown only while the display and the target differ, which is while
        /// Update animates. Both images are sized to the displayed value.
        /// </summary>
        private void setProgress()
        {
            if(_aniFrontImage != null)
            {
                if(ProgressValue != _curValue)
                {
                    if (!_aniFrontImage.gameObject.activeSelf)
                        _aniFrontImage.gameObject.SetActive(true);
                }
                else
                {
                    if (_aniFrontImage.gameObject.activeSelf)
                        _aniFrontImage.gameObject.SetActive(false);
                }
                UpdateProgress(_aniFrontImage);
            }

            if (FrontImage)
            {
                UpdateProgress(_frontImage);
            }
        }
        #endregion
    }
