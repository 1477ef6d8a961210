/*
 * Shows the continue offer after a game ends: the continue price, the reason the game ended and
 * the score needed for a best. Each time it is enabled, it waits two seconds, pops the continue
 * button and counts down five seconds in real time. A press on the button before the count ends
 * buys the continue through the presentation and stops the countdown. If the count reaches zero
 * while the view is still enabled, the presentation's GameOver is called. A touch still held when
 * the screen appears delays click handling until every finger is lifted, so that touch cannot act
 * as a click.
 */
using UnityEngine;
using System.Collections;

public class ContinueScreenView : MonoBehaviour
{
    private const int COUNT = 5;

    public GameObject continueButton;
    public GameObject countDown;
    public GameObject premiumCurrency;
    public GameObject premiumCurrencyCost;
    public GameObject reason;
    public GameObject scoreNeeded;
    public GameObject scoreText;
    public GameObject hitImageHolder;

    private UILabel countDownLabel;
    private UILabel premiumCurrencyLabel;
    private UILabel premiumCurrencyCostLabel;
    private UILabel reasonLabel;
    private UILabel scoreNeededLabel;
    /// <summary>
    /// Set once a purchase is requested; the countdown coroutine stops re-launching when it sees
    /// it.
    /// </summary>
    private bool buySelected;
    /// <summary>
    /// Real-time deadline, so the count is not affected by time scale.
    /// </summary>
    private float counterTime;
    private bool allowTouch = true;
    private int counter = COUNT;
    private bool canPress = true;

    [IoC.Inject]
    public ContinueScreenPresentation presentation { private get; set; }

    public void Start()
    {
        MonoInjection.Inject(this);
        presentation.RegisterPropertyUpdate(presentation.premiumCurrencyChanged, PremiumCurrencyUpdate);
        SetUpLabels();
    }

    public void OnEnable()
    {
        // With a finger still down, click registration is deferred to Update.
        if (Input.touchCount > 0)
        {
            allowTouch = false;
        }
        else
        {
            SetUpClick();
        }

        buySelected = false;
        canPress = true;
        // OnEnable runs before Start the first time, so the label fields can still be null here;
        // the helpers check for that, and SetUpLabels fills them in later.
        PopContinueButton();
        PremiumCurrencyCost();
        GetResonText();
    }

    public void Update()
    {
        // Registers the click handler on the first frame with no touches.
        if (!allowTouch && Input.touchCount == 0)
        {
            allowTouch = true;
            SetUpClick();
        }
    }

    private void SetUpClick()
    {
        UIEventListener.Get(UICamera.genericEventHandler).onClick += OnClickDelegate;
    }

    private void SetUpLabels()
    {
        countDownLabel = countDown.GetComponent<UILabel>();
        countDownLabel.text = string.Empty;

        premiumCurrencyLabel = premiumCurrency.GetComponent<UILabel>();
        premiumCurrencyLabel.text = presentation.PlayerPremiumCurrencyString();

        premiumCurrencyCostLabel = premiumCurrencyCost.GetComponent<UILabel>();
        PremiumCurrencyCost();

        reasonLabel = reason.GetComponent<UILabel>();
        GetResonText();

        scoreNeededLabel = scoreNeeded.GetComponent<UILabel>();
        scoreNeededLabel.text = presentation.GetScoreForBestNeeded();
    }

    private void GetResonText()
    {
        if (reasonLabel != null)
        {
            reasonLabel.text = presentation.GetResonForGameEnd();
        }
    }

    private void PopContinueButton()
    {
        continueButton.transform.localScale = Vector3.zero;

        if (countDownLabel != null)
        {
            countDownLabel.text = string.Empty;
        }

        hitImageHolder.SetActive(true);

        // Tweening from zero to zero for two seconds only acts as a delay with the hit image
        // shown; the countdown then starts and the button grows from 0.9 to full scale before
        // popping.
        TweenScale.Begin(continueButton, 2f, Vector3.zero).onFinished = delegate
    {
        hitImageHolder.SetActive(false);
        continueButton.transform.localScale = new Vector3(0.9f, 0.9f, 1f);
        StartCountDown();

            TweenScale.Begin(continueButton, 0.1f, Vector3.one).onFinished = delegate
      {
          PopingButtonUtil.Pop(continueButton);

      };
      
        };

        
    }

    private void PremiumCurrencyUpdate()
    {
        premiumCurrencyLabel.text = presentation.PlayerPremiumCurrencyString();
    }

    private void PremiumCurrencyCost()
    {
        if (presentation != null && premiumCurrencyCostLabel != null)
        {
            premiumCurrencyCostLabel.text = presentation.ContineCost().ToString();
        }
    }


    private void OnClickDelegate(GameObject obj)
    {
        if (UICamera.currentTouch.current != null && enabled)
        {
            GameObject hit = UICamera.currentTouch.current;

            if (hit == continueButton && canPress)
            {
                ContinueGame();
            }
        }
    }

    private void ContinueGame()
    {
        buySelected = true;
        canPress = false;
        presentation.PurchaseContinueGame();
    }

    private void StartCountDown()
    {
        if (countDownLabel != null)
        {
            buySelected = false;
            counter = COUNT;
            counterTime = Time.realtimeSinceStartup + (float)COUNT;
            StartCoroutine(UpdateCountDown());
        }
    }

    /// <summary>
    /// Each run shows the count, waits for the end of the frame and then starts a fresh copy of
    /// itself. The count is ceil(deadline - now), so 4.2 seconds left shows 5, 0.3 shows 1, and any
    /// time at or past the deadline gives 0 and ends the game.
    /// </summary>
    private IEnumerator UpdateCountDown()
    {
        countDownLabel.text = counter.ToString();
        yield return new WaitForEndOfFrame();

        if (!buySelected)
        {
            counter = Mathf.CeilToInt(counterTime - Time.realtimeSinceStartup);

            if (counter > 0)
            {
                StartCoroutine(UpdateCountDown());
            }

            else if (enabled)
            {
                presentation.GameOver();
            }
        }
    }

    public void OnDisable()
    {
        // Removing a handler that was never added, as when the view is disabled before the touch
        // is released, does nothing.
        UIEventListener.Get(UICamera.genericEventHandler).onClick -= OnClickDelegate;
    }
}
