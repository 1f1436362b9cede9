/*
 * Decides when to call GBNHZshow.Instance.Show using two separate rules. In any scene except index
 * 0, a periodic rule fires once 150 real seconds have passed since the last trigger and 10 since
 * the player's last damage. If everyNLose is set, a death handler subscribed in Start fires on
 * every requiredKLoseCount-th death, or on any death once secondsN have passed. One instance is
 * kept by Instance and Awake, and the static lastFreeModeAds timestamp is shared by all copies.
 */
using UnityEngine;

public class AdsControl : MonoBehaviour
{
    private int countPauses = 0;
    private int countUpgrades = 0;
 
    /// <summary>
    /// Kept in PlayerPrefs, so the death count carries over between scenes and runs.
    /// </summary>
    private int CountWinLose
    {
        get { return PlayerPrefs.GetInt("countWinLose"); }
        set { PlayerPrefs.SetInt("countWinLose", value); }
    }

    [Header("Использовать рекламу с условием по последнему урону")]
    [SerializeField]
    private bool useLastDamageAds = true;
    [SerializeField]
    private bool freeModeOnly = true;

    [Header("Использовать рекламу 'Каждый K проигрыш (но, если уровень длится дольше N секунд - показ по окончанию, независимо от этой схемы)'")]
    [SerializeField]
    private bool everyNLose = true;
    [SerializeField]
    private int requiredKLoseCount = 2;
    [SerializeField]
    private float secondsN = 180;

    private static AdsControl _instance;
    private float startUnscaledTime;
    public static float lastFreeModeAds;
    Health playerHealth;

    /// <summary>
    /// Returns the registered instance, otherwise the first one found in the scene, otherwise a new
    /// GameObject created to carry one.
    /// </summary>
    public static AdsControl Instance {
        get{
            if (_instance == null) {
                _instance = FindObjectOfType<AdsControl>();
                if (_instance == null) {
                    _instance = new GameObject("AdsControl", typeof(AdsControl)).GetComponent<AdsControl>();
                }
            }      
            return _instance;
        }
    } 
    
    private void Awake()
    {
        if (_instance == null) {
            _instance = this;
        }
        else if (_instance != this) {
            // Extra copies are deactivated, so only the first stays registered.
            this.gameObject.SetActive(false);
        }  
        // Set for every copy, including disabled ones, so the periodic rule first waits 150
        // seconds from load.
        lastFreeModeAds = Time.realtimeSinceStartup;
    }

    void Start()
    {
        startUnscaledTime = Time.unscaledTime;
        playerHealth = Player.Instance.GetAbility<Health>();

        if (this.everyNLose)
        {
            Health health = Player.Instance.GetAbility<Health>();
            health.Death += OnPlayerDeath;
        }
    }

    void OnDestroy()
    {
        if (this.everyNLose)
        {
            Health health = Player.Instance.GetAbility<Health>();
            if (health != null)
            {
                health.Death -= OnPlayerDeath;
            }
        }
    }

    public void Update() {
        if(useLastDamageAds && Application.loadedLevel != 0) {
            if(freeModeOnly) {
                // In mission mode, or with no MissionManager, the periodic rule is turned off for
                // the rest of this object's life.
                if(MissionManager.Instance == null || MissionManager.Instance.missionMode) {
                    this.useLastDamageAds = false;
                    return;
                }
            }
            if(AdsControl.lastFreeModeAds + 150 < Time.realtimeSinceStartup && playerHealth.lastDamage + 10 < Time.realtimeSinceStartup) {
                AdsControl.lastFreeModeAds = Time.realtimeSinceStartup;
                GBNHZshow.Instance.Show("missiontrigger1");
            }
        }
    }

    private void OnPlayerDeath()
    {
        CountWinLose += 1;

        // With requiredKLoseCount 2, the first death gives a count of 1 (1 + 1 > 2 is false). The
        // second gives 2 (3 > 2), so it shows and resets the count. After secondsN unscaled
        // seconds since Start, every death shows.
        if(Time.unscaledTime - startUnscaledTime > secondsN || CountWinLose + 1 > requiredKLoseCount)
        {
            GBNHZshow.Instance.Show("lose");
            CountWinLose = 0;
        }
    }
}
