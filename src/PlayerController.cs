using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using GooglePlayGames;
using GooglePlayGames.BasicApi;


public class PlayerController : MonoBehaviour
{

    private Rigidbody rb;
    public GameObject particleExplosion;
    private float speed;
    public Joystick joystick;
    private int count;
    private int levelNr;
    private float speedModifier;

    public Text countText;

    public PickupsGen pickups;

    public AudioClip pickSound;
    public AudioClip lvlSound;

    private AudioSource source;

    public MenuController gameOverMenu;

    public TextMeshProUGUI gameOverText;

    public Material[] materials;

    public MeshGenerator meshGenerator;

    private PlayerProgress playerProgress;

    private bool gPlayScoreUpdated;

    public SettingsController settingsController;

    // Use this for initialization
    void Start()
    {
        LoadPlayerProgress();

        InitGameSettings();

        SetRandomTextureForBall();

        //Set score to false
        gPlayScoreUpdated = false;

        rb = GetComponent<Rigidbody>();
        meshGenerator.setLevel(AllLevels.levels[0]);

        countText.fontSize = Screen.width / 30;
        updateCountText();

        source = GetComponent<AudioSource>();
    }

    void InitGameSettings()
    {
        count = 0;
        levelNr = 0;

        switch(settingsController.GetGameMode())
        {
            case AppSettings.GameModeEnum.eNormalMode:
                speed = 7f;
                speedModifier = 1.05f;
                break;
            case AppSettings.GameModeEnum.eFastMode:
                speed = 10;
                speedModifier = 1.1f;
                break;
            case AppSettings.GameModeEnum.eSlowMode:
                speed = 4;
                speedModifier = 1.02f;
                break;
            default:
                speed = 7f;
                speedModifier = 1.05f;
                break;
        }
    }

    public int GetHighestPlayerScore()
    {
        return playerProgress.highestScore;
    }

    void SavePlayerProgress()
    {
        PlayerPrefs.SetInt("highestScore", playerProgress.highestScore);
    }

    void LoadPlayerProgress()
    {
        playerProgress = new PlayerProgress();

        if (PlayerPrefs.HasKey("highestScore"))
        {
            playerProgress.highestScore = PlayerPrefs.GetInt("highestScore");
        }
    }

    void UpdateGPlayScoreTable(int score)
    {
//Call this for android or ios build only
#if UNITY_ANDROID || UNITY_IPHONE
        if (PlayGamesPlatform.Instance.localUser.authenticated)
        {
            // Update
            PlayGamesPlatform.Instance.ReportScore(score,
                "LEADERBOARD_ID_PLACEHOLDER",
                (bool success) =>
                {
                    Debug.Log("Leaderboard update success: " + success);
                    gPlayScoreUpdated = success;
                });
        }
#endif // UNITY_ANDROID || UNITY_IPHONE

        }

        protected void UpdateScore(int score)
        {
            if (score > playerProgress.highestScore)
            {
                playerProgress.highestScore = score;
                SavePlayerProgress();
                gPlayScoreUpdated = false;
            }

            //Check if the highest local score has been already uploaded
            if (!gPlayScoreUpdated)
            {
                UpdateGPlayScoreTable(playerProgress.highestScore);
            }
    }

    public void UpdateScore()
    {
        UpdateScore(count);
    }

        void UpdateAchievements()
        {
//Call if for android or ios build only
#if UNITY_ANDROID || UNITY_IPHONE
        if (Social.localUser.authenticated)
        {
            if (count == 5)
            {
                PlayGamesPlatform.Instance.ReportProgress(
                    "ACHIEVEMENT_FIRST_LEVEL_ID_PLACEHOLDER",
                    100.0f,
                    (bool success) =>
                    {
                        Debug.Log("First Level Unlock: " + success);
                    });
            }

            if (count == 100)
            {
                PlayGamesPlatform.Instance.ReportProgress(
                    "ACHIEVEMENT_100_POINTS_ID_PLACEHOLDER",
                    100.0f,
                    (bool success) =>
                    {
                        Debug.Log("100 pts Unlock: " + success);
                    });
            }

            if (count == 200)
            {
                PlayGamesPlatform.Instance.ReportProgress(
                    "ACHIEVEMENT_200_POINTS_ID_PLACEHOLDER",
                    100.0f,
                    (bool success) =>
                    {
                        Debug.Log("200 pts Unlock: " + success);
                    });
            }
        }
#endif // UNITY_ANDROID || UNITY_IPHONE
    }
    
    void FixedUpdate()
    {
        if (rb.transform.position.y < -5f)
        {
            UpdateScore(count);
            gameOverText.text = "GAME OVER\n" + "score: " + count.ToString() + "\nHigh Score: " + GetHighestPlayerScore();
            gameOverMenu.ShowMenu();
        }

        float moveHorizontal = joystick.Horizontal;
        float moveVertical = joystick.Vertical;

        rb.AddForce(speed * new Vector3(moveHorizontal, 0.0f, moveVertical));

    }

    public void ContinueGame()
    {
        gameOverMenu.Resume();
        rb.transform.position = new Vector3(0, 1.3f, 0);
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.CompareTag("pickup"))
        {
            other.gameObject.SetActive(false);

            GameObject instance = Instantiate(particleExplosion);
            instance.transform.SetPositionAndRotation(other.gameObject.transform.position, Quaternion.identity);
            Destroy(instance, 1.0f);

            Destroy(other.gameObject);
            count += 1;
            updateCountText();

            UpdateAchievements();

            if (count % 5 == 0)
            {
                pickups.initRandomCoords();

                //Level up sound
                PlayLevelUpSound();

                speed *= speedModifier;

                levelNr += 1;

                meshGenerator.setLevel(AllLevels.levels[levelNr % AllLevels.levels.Length]);

                //Update Player position
                Vector3 newPos = rb.transform.position;
                rb.transform.position = new Vector3(newPos.x, 1.3f, newPos.z);
            }
            else
            {
                //Pickup sound
                PlayPickUpSound();
            }


        }

    }

    void PlayLevelUpSound()
    {
        if(settingsController.IsSoundFXOn())
        {
            source.PlayOneShot(lvlSound);
        }
    }

    void PlayPickUpSound()
    {
        if(settingsController.IsSoundFXOn())
        {
            source.PlayOneShot(pickSound);
        }
    }

    void updateCountText()
    {
        countText.text = "Score: " + count.ToString();
    }

    void SetRandomTextureForBall()
    {
        int random_texture_idx = UnityEngine.Random.Range(0, materials.Length);
        GetComponent<Renderer>().material = materials[random_texture_idx];
    }

    public void RestartGame()
    {
        InitGameSettings();

        meshGenerator.setLevel(AllLevels.levels[levelNr]);

        updateCountText();

        rb.transform.position = new Vector3(0, 2f, 0);

        rb.velocity = Vector3.zero;
        rb.angularVelocity = Vector3.zero;

        SetRandomTextureForBall();

        pickups.RestartGame();
    }

}
