/*
 * Runs the level-select screen. Start plays staggered iTween entrance animations and hides lock
 * overlays up to the saved unlocked-level count. Update raycasts each left click from the main
 * camera and acts on the name of the object it hits. Depending on that name it loads a mission
 * scene, returns to the menu, opens more games, or pages the levels strip. Paging shares
 * clickCount: Next decrements it, Prev increments it, and the strip's target x is clickCount times
 * increase.
 */
using UnityEngine;

public class  SelectLevelPage : MonoBehaviour
{
    public GameObject levels;
    public GameObject level1;
    public GameObject level2;
    public GameObject level3;
    public GameObject level4;
    public GameObject level5;
    public GameObject level6;
    public GameObject level7;
    public GameObject level8;
    public GameObject lock2;
    public GameObject lock3;
    public GameObject lock4;
    public GameObject lock5;
    public GameObject lock6;
    public GameObject lock7;
    public GameObject lock8;
    public GameObject prewBtn;
    public GameObject nextBtn;
    public GameObject _SLBg;
    public GameObject _downBar;
    public GameObject _title;

    public GameObject _homeBtn;
    public GameObject _moregames;
    private LevelsCheckUnlock lc;
    /// <summary>
    /// Page offset, zero on the first page and negative after pressing Next; Next hides itself at
    /// -3, so the four pages use offsets 0 to -3.
    /// </summary>
    private int clickCount;
    public static string lvlName;
    private Vector3 _menuPos = new Vector3(0f, 0f, 1f);
    private Vector3 _titlePos = new Vector3(0.37f, 0.8f, 1f);
    private Vector3 _levelsPos = new Vector3(0f, 0f, 1f);
    private Vector3 _nextBtnPos = new Vector3(6f, 1f, 9f);
    private Vector3 _homePos = new Vector3(0.76f, 0.78f, 4f);
    private Vector3 _soundPos = new Vector3(0.65f, 0.78f, 4f);
    private Vector3 _morePos = new Vector3(0.86f, 0.78f, 4f);
    private Vector3 _backPos = new Vector3(0f, 0.82f, 4f);
    /// <summary>
    /// Next compares clickCount against totalPages - 1, which is 3 with four pages.
    /// </summary>
    private int totalPages = 4;
    /// <summary>
    /// World-unit width of one page; the strip's target is x = clickCount * increase, e.g. -2 * 10
    /// = -20 for the third page.
    /// </summary>
    private int increase = 10;


    private void Start()
    {
        // The From tweens animate from the given value back to the object's current state, and the
        // delays stagger background, title, bar, buttons and level strip.
        iTween.FadeFrom(_SLBg.gameObject, iTween.Hash(new object[] { "alpha", 0, "time", 0.8F, "delay", 0.1, "easetype", "easeOutQuint" }));
        iTween.MoveFrom(_title.gameObject, iTween.Hash(new object[] { "x", 15, "time", 0.5f, "delay", 0.5, "easetype", "easeOutQuint" }));
        iTween.FadeFrom(_downBar.gameObject, iTween.Hash(new object[] { "alpha", 0, "time", 1F, "delay", 1, "easetype", "easeOutQuint" }));

        iTween.ScaleFrom(_homeBtn.gameObject, iTween.Hash(new object[] { "x", 0, "y", 1, "z", 1, "time", 0.5, "delay", 1.2f, "easetype", "easeOutQuint" }));
        iTween.ScaleFrom(_moregames.gameObject, iTween.Hash(new object[] { "x", 0, "y", 1, "z", 1, "time", 0.5, "delay", 1.4f, "easetype", "easeOutQuint" }));
        iTween.MoveFrom(levels.gameObject, iTween.Hash(new object[] { "x", 10.0f, "time", .4, "delay", .8, "easetype", "easeOutQuint" }));
        iTween.MoveFrom(nextBtn.gameObject, iTween.Hash(new object[] { "y", -8f, "time", .5, "delay", .8, "easetype", "easeOutQuint" }));

        // PlayerPrefs.GetInt returns 0 for a missing key, so on a fresh save lock2 to lock8 all
        // stay active; level 1 has no lock object.
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 1)
        {
        }
        // Each threshold hides one more lock, e.g. a stored value of 4 hides lock2, lock3 and
        // lock4.
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 2)
        {
            this.lock2.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 3)
        {
            this.lock3.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 4)
        {
            this.lock4.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 5)
        {
            this.lock5.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 6)
        {
            this.lock6.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 7)
        {
            this.lock7.gameObject.SetActive(false);
        }
        if (PlayerPrefs.GetInt(GameEnums.TotalUnlockedLevs) >= 8)
        {
            this.lock8.gameObject.SetActive(false);
        }


        // The first page has nothing before it, so Prev starts hidden.
        this.prewBtn.gameObject.SetActive(false);
    }

    private void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            // Only colliders within 10000 units are hit, and the hit GameObject's name is compared
            // exactly, so renaming a button in the scene drops its action.
            Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
            RaycastHit hitInfo;
            if (Physics.Raycast(ray, out hitInfo, 10000f))
            {
                
                if (hitInfo.collider.gameObject.name == "Level1")
                {
                    Application.LoadLevel("MilitaryTruckMission");
                }
                if (hitInfo.collider.gameObject.name == "Level2")
                {
                    Application.LoadLevel("AmbulanceMission");
                }
                if (hitInfo.collider.gameObject.name == "Level3")
                {
                    Application.LoadLevel("SchoolBusMission");
                }
                if (hitInfo.collider.gameObject.name == "Level4")
                {
                    Application.LoadLevel("GirlSaveMission");
                }
                if (hitInfo.collider.gameObject.name == "Level5")
                {
                    Application.LoadLevel("DoubleDeckerMission");
                }
                if (hitInfo.collider.gameObject.name == "Level6")
                {
                    Application.LoadLevel("TouristsMission");
                }
                if (hitInfo.collider.gameObject.name == "Level7")
                {
                    Application.LoadLevel("ResueHelicopterMission");
                }
                if (hitInfo.collider.gameObject.name == "Level8")
                {
                    Application.LoadLevel("PoliceCarMission");
                }

                if (hitInfo.collider.gameObject.name == "homebtn")
                {
                    Application.LoadLevel("MenuPage");
                }
                if (hitInfo.collider.gameObject.name == "moregamesbtn")
                {
                    print("moregames..........");
                    PromiseAdsManager.Instance.ShowMoreGamesNew();
                }

                if (hitInfo.collider.gameObject.name == "PrewBtn")
                {
                    // Prev moves one page back toward offset 0; e.g. from -3 it becomes -2, which
                    // shows Next again.
                    this.clickCount++;

                    if (this.clickCount == -2)
                    {
                        this.nextBtn.gameObject.SetActive(true);
                    }
                    // When the strip already sits at x = 0, clickCount still changes but the strip
                    // does not move.
                    if (this.levels.transform.position.x != 0f)
                    {
                        if (this.clickCount == 0)
                        {
                            this.prewBtn.gameObject.SetActive(false);
                        }

                        // For offsets below 1 the target comes from clickCount; otherwise it steps
                        // one page width right of the current x.
                        if (this.clickCount < 1)
                        {
                            iTween.MoveTo(levels, iTween.Hash("x", clickCount * increase, "time", 0.2));
                        }
                        else
                        {
                            iTween.MoveTo(levels, iTween.Hash("x", this.levels.transform.position.x + increase, "time", 0.2));
                        }
                               

                    }
                }


                if (hitInfo.collider.gameObject.name == "NextBtn")
                {
                    // Next steps one page forward, e.g. offset 0 becomes -1 and the strip moves to
                    // x = -10.
                    this.clickCount--;
                    if (this.clickCount < this.totalPages - 1)
                    {
                        // Leaving the first page makes Prev available again.
                        this.prewBtn.gameObject.SetActive(true);
                        print("clickCount...." + this.clickCount);
                        // Offset -3 is the fourth page at x = -30, so Next is hidden there.
                        if (this.clickCount == -3)
                        {
                            this.nextBtn.gameObject.SetActive(false);
                        }

                        // The tween is skipped when the strip already rests at the last page's x
                        // of -30.
                        if (this.levels.transform.position.x != -30f)
                        {
                            iTween.MoveTo(levels, iTween.Hash("x", clickCount * increase, "time", 0.2));
                        }

                        print("next Level ....");
                    }
                }
            }
        }
    }
}
