/*
 * Runs the stage's HUD and end-of-stage sequence once per frame. It counts start_value down unless
 * bike_yao's police mode is on, mirrors bike_yao's shield and police flags into HUD text, and when
 * time runs out or health reaches zero it forces health to zero and blinks the time-up or
 * game-over sign. When finish_line reports accomplished, it waits, shows the results panel, adds
 * all_score once to score_sistem.total_score, counts each shown score up to its target and then
 * shows a rank letter. bike_yao reads enemy_die and enemy_max_die from here, so raising enemy_die
 * to enemy_max_die also halts the bike.
 */
using UnityEngine;
using UnityEngine.UI;

using UnityEngine.SceneManagement;
using UnityEngine.EventSystems;

public class all_navigator : MonoBehaviour
{
    public GameObject order_sign;
    public GameObject order_sign_complete;
    public GameObject score_sign;
    public GameObject timesup_sign;
    public GameObject gameover_sign;
    public GameObject accomplished_base;
    public GameObject accomplished_sign;
    public GameObject accomplished_sign2;
    public GameObject accomplished_sign3;
    public GameObject accomplished_sign4;
    public GameObject accomplished_sign5;
    public GameObject accomplished_sign6;
    public GameObject accomplished_sign7;
    public GameObject accomplished_sign8;
    public GameObject accomplished_sign9;
    public GameObject accomplished_sign10;
    public GameObject accomplished_sign11;
    public GameObject accomplished_sign12;
    public GameObject accomplished_sign13;
    public GameObject accomplished_sign14;
    public GameObject accomplished_sign15;
    public GameObject accomplished_sign16;
    public GameObject accomplished_sign17;
    public GameObject accomplished_sign18;
    public GameObject continue_button;
    public GameObject caution_timer;
    public GameObject go_button;
    /// <summary>
    /// Remaining time in Update ticks. It drops by decrease_value each frame and is capped at
    /// max_value, and 600 or less counts as the caution range.
    /// </summary>
    public int start_value;
    public int increase_value;
    public int decrease_value;
    public int max_value;
    /// <summary>
    /// Inputs to all_score; this class only reads score1, score2 and the four min_score values.
    /// </summary>
    public int score1;
    public int score2;
    public int min_score1;
    public int min_score2;
    public int min_score3;
    public int min_score4;
    public int all_score;
    /// <summary>
    /// The limit_ values are the numbers shown on the results panel. During the count-up each rises
    /// by one per frame and is clamped to its matching score.
    /// </summary>
    public int limit_score1;
    public int limit_score2;
    public int limit_min_score1;
    public int limit_min_score2;
    public int limit_min_score3;
    public int limit_min_score4;
    public int limit_all_score;
    /// <summary>
    /// counter_1 to counter_7 become 1 once the matching count-up reaches its target, and
    /// counter_all sums them to detect when all seven are done.
    /// </summary>
    public int counter_1;
    public int counter_2;
    public int counter_3;
    public int counter_4;
    public int counter_5;
    public int counter_6;
    public int counter_7;
    public int counter_all;
    /// <summary>
    /// Once enemy_die reaches enemy_max_die, the countdown stops and the caution sign is hidden.
    /// </summary>
    public int enemy_die;
    public int enemy_max_die;
    /// <summary>
    /// Per-frame counters for the blinking signs and the delayed results and rank steps.
    /// </summary>
    public float timer_addtime;
    public float timer_outtime;
    public float timer_timesup;
    public float timer_gameover;
    public float timer_accomplished;
    public float timer_rank;
    public bool timesup;
    public bool addtime;
    public bool rank;
    public bool counting_score;
    /// <summary>
    /// Each soundplayed flag lets its sound start only once, even though its block runs every
    /// frame.
    /// </summary>
    public bool soundplayed;
    public bool soundplayed2;
    public bool soundplayed3;
    public bool finscore1;
    public bool finscore2;
    /// <summary>
    /// limiting_hole enables the order signs and the max_hole score goal near the end of Update.
    /// </summary>
    public bool limiting_hole;
    public int max_hole;
    //------------------------# Sounds #---------------------------------//
    public AudioSource accomplished_sound;
    public AudioSource counting_sound;
    public AudioSource rank_sound;

    /// <summary>
    /// The bike script is both read and written: its health, shield and police flags.
    /// </summary>
    bike_yao yao_script;
    finish_line finish_script;
    Text font_score;
    Text font_timer;
    Text font_shield;
    Text font_police;
    Text font_accomplished2;
    Text font_accomplished3;
    Text font_accomplished4;
    Text font_accomplished5;
    Text font_accomplished6;
    Text font_accomplished7;
    Text font_accomplished8;
    Text font_accomplished9;
    /// <summary>
    /// Holds total_score, which gains all_score once per accomplished stage.
    /// </summary>
    score_sistem sistem_score;

    // Start is called before the first frame update
    void Start()
    {
        // Every reference is looked up by tag here, so each tagged object with its component must
        // exist when Start runs or the lookup throws.
        font_score = GameObject.FindWithTag("font_score").GetComponent<Text>();
        font_timer = GameObject.FindWithTag("font_timer").GetComponent<Text>();
        font_shield = GameObject.FindWithTag("font_shield").GetComponent<Text>();
        font_police = GameObject.FindWithTag("font_police").GetComponent<Text>();
        yao_script = GameObject.FindWithTag("yaoming").GetComponent<bike_yao>();
        finish_script = GameObject.FindWithTag("finish").GetComponent<finish_line>();
        font_accomplished2 = GameObject.FindWithTag("font_accomplished2").GetComponent<Text>();
        font_accomplished3 = GameObject.FindWithTag("font_accomplished3").GetComponent<Text>();
        font_accomplished4 = GameObject.FindWithTag("font_accomplished4").GetComponent<Text>();
        font_accomplished5 = GameObject.FindWithTag("font_accomplished5").GetComponent<Text>();
        font_accomplished6 = GameObject.FindWithTag("font_accomplished6").GetComponent<Text>();
        font_accomplished7 = GameObject.FindWithTag("font_accomplished7").GetComponent<Text>();
        font_accomplished8 = GameObject.FindWithTag("font_accomplished8").GetComponent<Text>();
        font_accomplished9 = GameObject.FindWithTag("font_accomplished9").GetComponent<Text>();

        sistem_score = GameObject.FindWithTag("score_sistem").GetComponent<score_sistem>();
    }

    // Update is called once per frame
    void Update()
    {
        // The caution sign is hidden once all enemies are down or while more than 600 time
        // remains.
        if(enemy_die>=enemy_max_die)
        {
            caution_timer.SetActive(false);
        }


        if(start_value>600)
        {
            caution_timer.SetActive(false);
        }

        //------------------------------# Timer #---------------------------------//
        if(start_value <= 0)
        {
            // At zero or below, the timer is pinned to 0 and timesup is set, and the time-up block
            // below zeroes health on this same frame. The game-over and accomplished blocks both
            // need start_value above 0, so running out of time shows only the time-up sign.
            start_value = 0;
            font_timer.text = "/ TIMER : 0";
            font_timer.color = Color.red;
            timesup = true;
            caution_timer.SetActive(false);
            continue_button.SetActive(true);
        }
        else
        {
            font_timer.text = ("/ TIMER : " + start_value);
        }

        // Time runs only while the bike is alive and enemies remain; while police mode is on, the
        // countdown pauses but the clamp and caution blink still run.
        if(yao_script.yao_health>0 && enemy_die < enemy_max_die)
        {
            if(yao_script.policeon==false)
            {
                start_value = start_value - decrease_value;
            }

            // The clamp comes after the decrement, so any time added beyond max_value is cut back
            // to max_value on this frame.
            if(start_value>max_value)
            {
                start_value = max_value;
            } 
            //-----------------# Caution Timer #--------------------//
            if(start_value<=600)
            {
                // In the caution range, timer_outtime cycles: red for ticks 1 to 10, green with
                // the caution sign for 11 to 35, and at 36 it resets to 0 and hides the sign,
                // giving a 36-frame blink.
                font_timer.color = Color.red;
                timer_outtime++;
                if(timer_outtime>10 && timer_outtime<=35)
                {
                    font_timer.color = Color.green;
                    caution_timer.SetActive(true);
                }
                if(timer_outtime>35 && timer_outtime<=55)
                {
                    font_timer.color = Color.red;
                    timer_outtime = 0;
                    caution_timer.SetActive(false);
                }
            }

            // This class only clears addtime. While it is set, the timer alternates yellow and
            // green in 10-tick steps, and at tick 51 the flash ends and the counter resets.
            if(addtime==true)
            {
                font_timer.color = Color.yellow;
                timer_addtime++;
                if(timer_addtime>10 && timer_addtime<=20)
                {
                    font_timer.color = Color.green;
                }
                if(timer_addtime>20 && timer_addtime<=30)
                {
                    font_timer.color = Color.yellow;
                }
                if(timer_addtime>30 && timer_addtime<=40)
                {
                    font_timer.color = Color.green;
                }
                if(timer_addtime>40 && timer_addtime<=50)
                {
                    font_timer.color = Color.yellow;
                }
                if(timer_addtime>50 && timer_addtime<=60)
                {
                    font_timer.color = Color.green;
                    addtime = false;
                    timer_addtime = 0;
                }
            }
        }

        


        //-----------------------# TimesUp #----------------------------------//
        if(timesup==true)
        {
            // Time-up forces health to 0 and drops the shield every frame, so bike_yao's death
            // handling takes over.
            yao_script.yao_health = 0;
            yao_script.shieldon = false;
            yao_script.shield.SetActive(false);
            timesup_sign.SetActive(true);
            // Time-up blink: shown for ticks 1 to 10, hidden for 11 to 30, and shown again at 31
            // with the counter reset, a 31-frame cycle.
            timer_timesup++;
            if(timer_timesup>10 && timer_timesup<=30)
            {
                timesup_sign.SetActive(false);
            }
            if(timer_timesup>30 && timer_timesup<=50)
            {
                timesup_sign.SetActive(true);
                timer_timesup = 0;
            }
        }
        //-----------------------# Shield #-----------------------------------//
        if(yao_script.shieldon==true)
        {
            font_shield.color = Color.green;
            font_shield.text = "/ SHIELD : ON";
        }
        else
        {
            font_shield.color = Color.red;
            font_shield.text = "/ SHIELD : OFF";
        }

        //----------------------# Police #---------------------------------------//
        if(yao_script.policeon==true)
        {
            font_police.color = Color.green;
            font_police.text = "/ POLICE : ON";
        }
        else
        {
            font_police.color = Color.red;
            font_police.text = "/ POLICE : OFF";
        }
        //------------------------# Game Over #-------------------------------//
        if(yao_script.yao_health<=0 && start_value>0)
        {
            // Game over applies only while time remains. The sign shows for ticks 1 to 10, hides
            // for 11 to 20 and resets at 21, and the continue button is enabled each frame.
            caution_timer.SetActive(false);
            yao_script.yao_health = 0;
            yao_script.shieldon = false;
            yao_script.shield.SetActive(false);
            gameover_sign.SetActive(true);
            timer_gameover++;

            if(timer_gameover>10 && timer_gameover<=20)
            {
                gameover_sign.SetActive(false);
            }
            if(timer_gameover>20 && timer_gameover<=30)
            {
                gameover_sign.SetActive(true);
                timer_gameover = 0;
            }
            continue_button.SetActive(true);
        }

        // After accomplished, 110 frames pass before the panel appears. timer_accomplished is then
        // held at 110, so this block repeats each frame while soundplayed limits the sound and the
        // total_score addition to once. The all_score added is the value computed at the end of
        // the previous Update.
        if(finish_script.accomplished==true && start_value>0)
        {
            timer_accomplished++;
            if(timer_accomplished >= 110)
            {
                if(soundplayed==false)
                {
                    sistem_score.total_score = sistem_score.total_score + all_score;
                    accomplished_sound.Play();
                    soundplayed = true;                    
                }
                yao_script.shieldon = false;
                yao_script.shield.SetActive(false);
                accomplished_base.SetActive(true);
                accomplished_sign.SetActive(true);
                accomplished_sign10.SetActive(true);
                accomplished_sign11.SetActive(true);
                accomplished_sign12.SetActive(true);
                accomplished_sign13.SetActive(true);
                accomplished_sign14.SetActive(true);
                accomplished_sign15.SetActive(true);
                accomplished_sign16.SetActive(true);
                accomplished_sign17.SetActive(true);
                accomplished_sign18.SetActive(true);
                font_accomplished2.enabled = true;
                font_accomplished3.enabled = true;
                font_accomplished4.enabled = true;
                font_accomplished5.enabled = true;
                font_accomplished6.enabled = true;
                font_accomplished7.enabled = true;
                font_accomplished8.enabled = true;
                timer_accomplished = 0;
                timer_accomplished = 110;
            }
        }

        // The count-up runs while finish_line.simscore is set and the panel is showing. Each frame
        // every limit_ value gains 1, and rank starts its own 100-frame delay.
        if(finish_script.simscore && timer_accomplished>=110)
        {
            //---------------------------------------# Count UP #------------------------------------------//
            if(soundplayed2==false)
            {
                counting_sound.Play();
                soundplayed2 = true;
            }
            counting_score = true;
            limit_score1++;
            limit_score2++;
            limit_min_score1++;
            limit_min_score2++;
            limit_min_score3++;
            limit_min_score4++;
            limit_all_score++;
            timer_accomplished = 110;
            rank = true;
        }

        // The clamps stop each shown value at its target. For example, score1 = 3 shows 1, 2, 3
        // and then stays at 3 with counter_1 = 1. A negative target such as all_score = -5 is
        // passed on the first counting frame, so limit_all_score jumps straight to -5.
        if(limit_score1>=score1 && counting_score)
        {
            limit_score1 = score1;
            counter_1 = 1;
        }
        if(limit_score2>=score2 && counting_score)
        {
            limit_score2 = score2;
            counter_2 = 1;
        }
        if(limit_min_score1>=min_score1 && counting_score)
        {
            limit_min_score1 = min_score1;
            counter_3 = 1;
        }
        if(limit_min_score2>=min_score2 && counting_score)
        {
            limit_min_score2 = min_score2;
            counter_4 = 1;
        }
        if(limit_min_score3>=min_score3 && counting_score)
        {
            limit_min_score3 = min_score3;
            counter_5 = 1;
        }
        if(limit_min_score4>=min_score4 && counting_score)
        {
            limit_min_score4 = min_score4;
            counter_6 = 1;
        }
        if(limit_all_score>=all_score && counting_score)
        {
            limit_all_score = all_score;
            counter_7 = 1;
        }
        // The counters are never reset in this class, so once all seven counts finish the counting
        // sound stays stopped.
        counter_all = counter_1 + counter_2 + counter_3 + counter_4 + counter_5 + counter_6 + counter_7;
        if(counter_all>=7)
        {
            counting_sound.Stop();
        }

        // For example, score1 40, score2 30 and min_score values 5, 0, 10, 0 give 40 + 30 - 15 =
        // 55.
        all_score = score1 + score2 - (min_score1 + min_score2 + min_score3 + min_score4);
        font_score.text = "SCORE : " + all_score;
        font_accomplished2.text = ":   " + limit_score1;
        font_accomplished3.text = ":   " + limit_score2;
        font_accomplished4.text = ":   " + limit_min_score1;
        font_accomplished5.text = ":   " + limit_min_score2;
        font_accomplished6.text = ":   " + limit_min_score3;
        font_accomplished7.text = ":   " + limit_min_score4;
        font_accomplished8.text = ":   " + limit_all_score;

        if(limiting_hole)
        {
            // The order sign shows only while more than 600 time remains and the bike is alive.
            if(start_value <= 600 || yao_script.yao_health <= 0 || start_value <= 0)
            {
                order_sign.SetActive(false);
            }
            if(start_value > 600 && yao_script.yao_health > 0)
            {
                order_sign.SetActive(true);
            }

            // Reaching max_hole sets enemy_die to enemy_max_die, which stops the countdown here
            // and freezes the bike in bike_yao. The complete sign stays up until the results panel
            // appears at timer_accomplished 110.
            if(all_score>=max_hole)
            {
                if(yao_script.yao_health>0 || start_value>0)
                {
                    enemy_die = enemy_max_die;
                }
                if(finish_script.accomplished==false)
                {
                    order_sign_complete.SetActive(true);
                    order_sign.SetActive(false);
                }
                if(finish_script.accomplished)
                {
                    order_sign.SetActive(false);
                }
                if(timer_accomplished>=110)
                {
                    order_sign_complete.SetActive(false);
                }
            }
        }

        if(rank==true)
        {
            // 100 frames after the count-up starts, the rank sound plays once, the go button shows
            // and a letter is written; timer_rank is then held at 100.
            timer_rank++;
            if(timer_rank>=100)
            {
                if(soundplayed3==false)
                {
                    rank_sound.Play();
                    soundplayed3 = true;
                }
                go_button.SetActive(true);
                font_accomplished9.enabled = true;
                timer_rank = 100;
                // finscore1 grades all_score: 40 or less is D, 41 to 80 is C, 81 to 119 is B, and
                // 120 or more is A; for example, 100 gives B.
                if(finscore1==true)
                {
                    if(all_score<=40)
                    {
                        font_accomplished9.text = "D";
                    }
                    if(all_score>40 && all_score<=80)
                    {
                        font_accomplished9.text = "C";
                    }
                    if(all_score>80 && all_score<120)
                    {
                        font_accomplished9.text = "B";
                    }
                    if(all_score>=120)
                    {
                        font_accomplished9.text = "A";
                    }
                }
                // finscore2 grades the shown limit_min_score1 instead: 0 or less is A, 1 to 10 is
                // B, and above 10 is D. If both flags are set, this runs second, so its letter is
                // the one kept.
                if(finscore2==true)
                {
                    if(limit_min_score1<=0)
                    {
                        font_accomplished9.text = "A";
                    }
                    if(limit_min_score1>0 && limit_min_score1<=10)
                    {
                        font_accomplished9.text = "B";
                    }
                    if(limit_min_score1>10)
                    {
                        font_accomplished9.text = "D";
                    }
                }
            }
        }
        // Score text is red at zero or below and green above zero.
        if(all_score <= 0)
        {
            font_score.color = Color.red;
        }
        else
        {
            font_score.color = Color.green;
        }
    }
}
