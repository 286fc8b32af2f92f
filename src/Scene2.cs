/*
 * Drives a pizza-topping stage by switching sprites, colliders, animators and buttons on named
 * scene objects, with a copy of this component on each object that takes part. A handler shows one
 * whole ingredient and the knife. Each knife contact with the current piece swaps it for the next
 * smaller piece and reveals one slice. The fourth contact tweens an object into place, hides the
 * knife and makes the four slices draggable. Dropping slice 1 of an ingredient on its matching
 * "(1)" target unlocks the next button, in the order capsicum, tomato, onion, cheese, chicken; the
 * shared counter then gates the finish button.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Every rule here keys on gameObject.name, so renaming a scene object, or its " (1)" suffix, makes
/// the branch that expects it stop matching. GameObject.Find returns only active objects, so this
/// code hides things by disabling their components, and the objects themselves must stay active for
/// later lookups.
/// </summary>
public class Scene2 : MonoBehaviour
{
    /// <summary>
    /// Counts chicken slices placed on their targets. It is static, so every Scene2 instance adds
    /// to the same count. It goes 0, 1, 2, 3, 4, one step per slot, and starts again from 0 when the
    /// pizza1 stage starts.
    /// </summary>
    private static int bas;

    /// <summary>
    /// Shown by the Escape key and hidden again by nobtn. Every copy of this component runs Update
    /// and uses this field when Escape is pressed, so it needs a value on each object carrying the
    /// component.
    /// </summary>
    public GameObject QuitPanel;
    /// <summary>
    /// pizza1 and pizza2 are read only by Next, which swaps which of the two is active. They matter
    /// only on the copy whose Next is invoked.
    /// </summary>
    public GameObject pizza1;
    public GameObject pizza2;

    private void Start()
    {
        // Start runs for every copy, so the banner request is made once per object carrying this
        // component.
        ConsoliAds.Instance.ShowBanner(0);
        // Start runs once per component lifetime, so disabling and re-enabling the pizza1 object
        // does not reset the count a second time.
        if (gameObject.name == "pizza1") bas = 0;
    }

    private void Update()
    {
        // Escape freezes time and opens the quit prompt. At a time scale of 0, Unity runs no fixed
        // physics steps, so no trigger contact, and therefore no cut or drop, is handled until the
        // scale is raised again.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            Time.timeScale = 0;
            QuitPanel.SetActive(true);
        }
        // Once four chicken slices are down, every copy re-reveals the finish button each frame;
        // enabling components that are already enabled changes nothing. Example: dropping ms4, ms2
        // and ms3 leaves bas at 3 and nothing shows; dropping ms1 then makes it 4 and the button
        // appears on the next frame.
        if (bas == 4)
        {
            GameObject.Find("button").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("button").GetComponent<tk2dButton>().enabled = true;
        }
    }

    /// <summary>
    /// Starts the capsicum stage and is invoked by name, since nothing in this class calls it. It
    /// shows the whole piece capsicum2 and retires the capsicum button by turning off its button,
    /// animator and sprite, so it cannot be pressed twice. It then arms the knife and hides
    /// skelton.
    /// </summary>
    private void Capcicum()
    {
        // Only the sprite is switched on here. A knife contact on capsicum2 therefore relies on a
        // collider that is already enabled on that object in the scene.
        GameObject.Find("capsicum2").GetComponent<SpriteRenderer>().enabled = true;


        GameObject.Find("cpsicum").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cpsicum").GetComponent<Animator>().enabled = false;
        GameObject.Find("cpsicum").GetComponent<SpriteRenderer>().enabled = false;

        // The knife's animator, sprite and BoxCollider2D are all enabled together. The collider is
        // what raises OnTriggerEnter2D against the pieces; without it no cutting branch can fire.
        GameObject.Find("knife").GetComponent<Animator>().enabled = true;
        GameObject.Find("knife").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("knife").GetComponent<BoxCollider2D>().enabled = true;

        // Among the shown handlers, only the capsicum stage hides skelton; the later stages leave
        // it as it is.
        GameObject.Find("skelton").GetComponent<SpriteRenderer>().enabled = false;
    }

    /// <summary>
    /// Tomato stage, invoked by name after the caps1 drop has re-armed the tomato button. Both the
    /// sprite and the collider of tom1 are turned on, so the knife can cut it straight away.
    /// </summary>
    private void Tommato()
    {
        GameObject.Find("tom1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("tom1").GetComponent<BoxCollider2D>().enabled = true;


        GameObject.Find("tomato1").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("tomato1").GetComponent<Animator>().enabled = false;
        GameObject.Find("tomato1").GetComponent<SpriteRenderer>().enabled = false;

        // The capsicum finish hid the knife, so each new stage must switch all three knife
        // components back on.
        GameObject.Find("knife").GetComponent<Animator>().enabled = true;
        GameObject.Find("knife").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("knife").GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Onion stage, reachable once the toms1 drop has re-armed the onion button. It shows on1 with
    /// its collider, retires the onion button and re-arms the knife that the tom4 cut hid.
    /// </summary>
    private void Onion()
    {
        GameObject.Find("on1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("on1").GetComponent<BoxCollider2D>().enabled = true;

        GameObject.Find("onion").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("onion").GetComponent<Animator>().enabled = false;
        GameObject.Find("onion").GetComponent<SpriteRenderer>().enabled = false;

        GameObject.Find("knife").GetComponent<Animator>().enabled = true;
        GameObject.Find("knife").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("knife").GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Cheese stage, unlocked by the ons1 drop. It applies the same three steps to ch1, the cheese
    /// button and the knife.
    /// </summary>
    private void Cheese()
    {
        GameObject.Find("ch1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("ch1").GetComponent<BoxCollider2D>().enabled = true;

        GameObject.Find("cheese").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("cheese").GetComponent<Animator>().enabled = false;
        GameObject.Find("cheese").GetComponent<SpriteRenderer>().enabled = false;

        GameObject.Find("knife").GetComponent<Animator>().enabled = true;
        GameObject.Find("knife").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("knife").GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Last ingredient stage, unlocked by the chs1 drop. Only the slices cut from this chain add to
    /// bas, so this stage decides when the finish button appears.
    /// </summary>
    private void Chicken()
    {
        GameObject.Find("m1").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("m1").GetComponent<BoxCollider2D>().enabled = true;

        GameObject.Find("chicken").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("chicken").GetComponent<Animator>().enabled = false;
        GameObject.Find("chicken").GetComponent<SpriteRenderer>().enabled = false;

        GameObject.Find("knife").GetComponent<Animator>().enabled = true;
        GameObject.Find("knife").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("knife").GetComponent<BoxCollider2D>().enabled = true;
    }

    /// <summary>
    /// Handles every contact for every copy. Each branch needs both the entering object's name and
    /// this object's own name, so a single call matches at most one branch, and that branch runs on
    /// the copy attached to the piece being cut or the target being dropped on. Knife branches move
    /// an ingredient from piece 1 to piece 4; slice branches lock a slice onto its target.
    /// </summary>
    private void OnTriggerEnter2D(Collider2D Col)
    {
        // First cut: capsicum2 is swapped for cap2 and slice caps1 appears. Disabling capsicum2's
        // collider ends its contacts, so the knife's continued overlap cannot cut it again.
        if (Col.gameObject.name == "knife" && gameObject.name == "capsicum2")
        {
            GameObject.Find("cap2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cap2").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("capsicum2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("capsicum2").GetComponent<BoxCollider2D>().enabled = false;

            // Slices appear in step with the cuts: cut n reveals slice n, so after the fourth cut
            // all four slices are visible.
            GameObject.Find("caps1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "knife" && gameObject.name == "cap2")
        {
            GameObject.Find("cap3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cap3").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("cap2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cap2").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("caps2").GetComponent<SpriteRenderer>().enabled = true;
        }

        // The third cut enables cap4, the last piece; the fourth contact then finishes the chain
        // instead of revealing another piece.
        if (Col.gameObject.name == "knife" && gameObject.name == "cap3")
        {
            GameObject.Find("cap4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("cap4").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("cap3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cap3").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("caps3").GetComponent<SpriteRenderer>().enabled = true;
        }

        // The fourth cut has no next piece. It hides cap4, shows caps4 and opens the drag phase
        // for all four slices.
        if (Col.gameObject.name == "knife" && gameObject.name == "cap4")
        {
            GameObject.Find("cap4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("cap4").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("caps4").GetComponent<SpriteRenderer>().enabled = true;

            // Moves the object named p1 to the given local position over 2 seconds with an
            // ease-in-out curve. The tween carries on over later frames while the rest of this
            // branch completes in this one.
            iTween.MoveTo(GameObject.Find("p1"), iTween.Hash("position", new Vector3(2.086f, -0.656f, 0f), "time", 2f, "easetype", iTween.EaseType.easeInOutExpo, "islocal", true));

            // Drag is what lets the player carry a slice to its target. It stays off while
            // cutting, so slices cannot be moved until all four exist. Here no caps collider is
            // switched on, so the drop contacts depend on the colliders those slices already have
            // enabled.
            GameObject.Find("caps4").GetComponent<Drag>().enabled = true;
            GameObject.Find("caps3").GetComponent<Drag>().enabled = true;
            GameObject.Find("caps2").GetComponent<Drag>().enabled = true;
            GameObject.Find("caps1").GetComponent<Drag>().enabled = true;

            // Hiding the knife and disabling its collider ends cutting for this ingredient. The
            // next stage's handler switches it back on.
            GameObject.Find("knife").GetComponent<Animator>().enabled = false;
            GameObject.Find("knife").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("knife").GetComponent<BoxCollider2D>().enabled = false;
        }

        // The name pair ties caps4 only to caps4 (1), so a slice dropped on another slot's target
        // matches nothing. The loose slice loses Drag and its collider and is hidden, and the
        // target's own sprite is shown in its place.
        if (Col.gameObject.name == "caps4" && gameObject.name == "caps4 (1)")
        {
            GameObject.Find("caps4").GetComponent<Drag>().enabled = false;
            GameObject.Find("caps4").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("caps4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("caps4 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "caps3" && gameObject.name == "caps3 (1)")
        {
            GameObject.Find("caps3").GetComponent<Drag>().enabled = false;
            GameObject.Find("caps3").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("caps3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("caps3 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "caps2" && gameObject.name == "caps2 (1)")
        {
            GameObject.Find("caps2").GetComponent<Drag>().enabled = false;
            GameObject.Find("caps2").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("caps2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("caps2 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        // caps1 is the only capsicum slice whose drop arms the tomato button. The next stage
        // therefore opens as soon as caps1 lands, even while caps2 to caps4 are still loose.
        if (Col.gameObject.name == "caps1" && gameObject.name == "caps1 (1)")
        {
            GameObject.Find("caps1").GetComponent<Drag>().enabled = false;
            GameObject.Find("caps1").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("caps1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("caps1 (1)").GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("tomato1").GetComponent<Animator>().enabled = true;
            GameObject.Find("tomato1").GetComponent<tk2dButton>().enabled = true;
        }

        // Tomato cuts repeat the capsicum chain with pieces tom1 to tom4 and slices toms1 to
        // toms4.
        if (Col.gameObject.name == "knife" && gameObject.name == "tom1")
        {
            GameObject.Find("tom2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("tom2").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("tom1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tom1").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("toms1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "knife" && gameObject.name == "tom2")
        {
            GameObject.Find("tom3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("tom3").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("tom2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tom2").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("toms2").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "knife" && gameObject.name == "tom3")
        {
            GameObject.Find("tom4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("tom4").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("tom3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tom3").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("toms3").GetComponent<SpriteRenderer>().enabled = true;
        }

        // The tomato finish does the same as the capsicum one. In addition, after the knife is
        // disabled, it enables the colliders of toms1 to toms4 so that the drop branches below can
        // detect them.
        if (Col.gameObject.name == "knife" && gameObject.name == "tom4")
        {
            GameObject.Find("tom4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("tom4").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("toms4").GetComponent<SpriteRenderer>().enabled = true;

            // Same kind of move as for p1, aimed at the object named p2 with its own local
            // position.
            iTween.MoveTo(GameObject.Find("p2"), iTween.Hash("position", new Vector3(2.99f, -0.877f, 0f), "time", 2f, "easetype", iTween.EaseType.easeInOutExpo, "islocal", true));

            GameObject.Find("toms4").GetComponent<Drag>().enabled = true;
            GameObject.Find("toms3").GetComponent<Drag>().enabled = true;
            GameObject.Find("toms2").GetComponent<Drag>().enabled = true;
            GameObject.Find("toms1").GetComponent<Drag>().enabled = true;

            GameObject.Find("knife").GetComponent<Animator>().enabled = false;
            GameObject.Find("knife").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("knife").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("toms4").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("toms3").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("toms2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("toms1").GetComponent<BoxCollider2D>().enabled = true;
        }

        // Each tomato drop locks its slice by disabling its Drag and collider. This stops a second
        // contact from the same slice reaching this branch again.
        if (Col.gameObject.name == "toms4" && gameObject.name == "toms4 (1)")
        {
            GameObject.Find("toms4").GetComponent<Drag>().enabled = false;
            GameObject.Find("toms4").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("toms4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("toms4 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "toms3" && gameObject.name == "toms3 (1)")
        {
            GameObject.Find("toms3").GetComponent<Drag>().enabled = false;
            GameObject.Find("toms3").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("toms3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("toms3 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "toms2" && gameObject.name == "toms2 (1)")
        {
            GameObject.Find("toms2").GetComponent<Drag>().enabled = false;
            GameObject.Find("toms2").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("toms2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("toms2 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Landing toms1 re-arms the onion button's animator and tk2dButton, which hands control to
        // Onion.
        if (Col.gameObject.name == "toms1" && gameObject.name == "toms1 (1)")
        {
            GameObject.Find("toms1").GetComponent<Drag>().enabled = false;
            GameObject.Find("toms1").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("toms1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("toms1 (1)").GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("onion").GetComponent<Animator>().enabled = true;
            GameObject.Find("onion").GetComponent<tk2dButton>().enabled = true;
        }

        // Onion cuts repeat the chain with on1 to on4 and slices ons1 to ons4.
        if (Col.gameObject.name == "knife" && gameObject.name == "on1")
        {
            GameObject.Find("on2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("on2").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("on1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("on1").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ons1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "knife" && gameObject.name == "on2")
        {
            GameObject.Find("on3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("on3").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("on2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("on2").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ons2").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "knife" && gameObject.name == "on3")
        {
            GameObject.Find("on4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("on4").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("on3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("on3").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ons3").GetComponent<SpriteRenderer>().enabled = true;
        }

        // The onion finish tweens p3, enables Drag and the colliders on ons1 to ons4, and hides
        // the knife.
        if (Col.gameObject.name == "knife" && gameObject.name == "on4")
        {
            GameObject.Find("on4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("on4").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ons4").GetComponent<SpriteRenderer>().enabled = true;

            iTween.MoveTo(GameObject.Find("p3"), iTween.Hash("position", new Vector3(2.394f, -1.238f, 0f), "time", 2f, "easetype", iTween.EaseType.easeInOutExpo, "islocal", true));

            GameObject.Find("ons4").GetComponent<Drag>().enabled = true;
            GameObject.Find("ons3").GetComponent<Drag>().enabled = true;
            GameObject.Find("ons2").GetComponent<Drag>().enabled = true;
            GameObject.Find("ons1").GetComponent<Drag>().enabled = true;

            GameObject.Find("knife").GetComponent<Animator>().enabled = false;
            GameObject.Find("knife").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("knife").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ons4").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ons3").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ons2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ons1").GetComponent<BoxCollider2D>().enabled = true;
        }

        // Onion drops follow the same lock-and-reveal steps as the tomato drops.
        if (Col.gameObject.name == "ons4" && gameObject.name == "ons4 (1)")
        {
            GameObject.Find("ons4").GetComponent<Drag>().enabled = false;
            GameObject.Find("ons4").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ons4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ons4 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "ons3" && gameObject.name == "ons3 (1)")
        {
            GameObject.Find("ons3").GetComponent<Drag>().enabled = false;
            GameObject.Find("ons3").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ons3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ons3 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "ons2" && gameObject.name == "ons2 (1)")
        {
            GameObject.Find("ons2").GetComponent<Drag>().enabled = false;
            GameObject.Find("ons2").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ons2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ons2 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Landing ons1 re-arms the cheese button, which hands control to Cheese.
        if (Col.gameObject.name == "ons1" && gameObject.name == "ons1 (1)")
        {
            GameObject.Find("ons1").GetComponent<Drag>().enabled = false;
            GameObject.Find("ons1").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ons1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ons1 (1)").GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("cheese").GetComponent<Animator>().enabled = true;
            GameObject.Find("cheese").GetComponent<tk2dButton>().enabled = true;
        }

        // Cheese cuts repeat the chain with ch1 to ch4 and slices chs1 to chs4.
        if (Col.gameObject.name == "knife" && gameObject.name == "ch1")
        {
            GameObject.Find("ch2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ch2").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("ch1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ch1").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("chs1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "knife" && gameObject.name == "ch2")
        {
            GameObject.Find("ch3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ch3").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("ch2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ch2").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("chs2").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "knife" && gameObject.name == "ch3")
        {
            GameObject.Find("ch4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("ch4").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("ch3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ch3").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("chs3").GetComponent<SpriteRenderer>().enabled = true;
        }

        // The cheese finish tweens p4, enables Drag and the colliders on chs1 to chs4, and hides
        // the knife.
        if (Col.gameObject.name == "knife" && gameObject.name == "ch4")
        {
            GameObject.Find("ch4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ch4").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("chs4").GetComponent<SpriteRenderer>().enabled = true;

            iTween.MoveTo(GameObject.Find("p4"), iTween.Hash("position", new Vector3(2.844f, -1.669f, 0f), "time", 2f, "easetype", iTween.EaseType.easeInOutExpo, "islocal", true));

            GameObject.Find("chs4").GetComponent<Drag>().enabled = true;
            GameObject.Find("chs3").GetComponent<Drag>().enabled = true;
            GameObject.Find("chs2").GetComponent<Drag>().enabled = true;
            GameObject.Find("chs1").GetComponent<Drag>().enabled = true;

            GameObject.Find("knife").GetComponent<Animator>().enabled = false;
            GameObject.Find("knife").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("knife").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("chs4").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("chs3").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("chs2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("chs1").GetComponent<BoxCollider2D>().enabled = true;
        }

        if (Col.gameObject.name == "chs4" && gameObject.name == "chs4 (1)")
        {
            GameObject.Find("chs4").GetComponent<Drag>().enabled = false;
            GameObject.Find("chs4").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("chs4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("chs4 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "chs3" && gameObject.name == "chs3 (1)")
        {
            GameObject.Find("chs3").GetComponent<Drag>().enabled = false;
            GameObject.Find("chs3").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("chs3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("chs3 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "chs2" && gameObject.name == "chs2 (1)")
        {
            GameObject.Find("chs2").GetComponent<Drag>().enabled = false;
            GameObject.Find("chs2").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("chs2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("chs2 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Landing chs1 re-arms the chicken button, which hands control to Chicken.
        if (Col.gameObject.name == "chs1" && gameObject.name == "chs1 (1)")
        {
            GameObject.Find("chs1").GetComponent<Drag>().enabled = false;
            GameObject.Find("chs1").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("chs1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("chs1 (1)").GetComponent<SpriteRenderer>().enabled = true;

            GameObject.Find("chicken").GetComponent<Animator>().enabled = true;
            GameObject.Find("chicken").GetComponent<tk2dButton>().enabled = true;
        }

        // Chicken cuts repeat the chain with m1 to m4 and slices ms1 to ms4.
        if (Col.gameObject.name == "knife" && gameObject.name == "m1")
        {
            GameObject.Find("m2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("m2").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("m1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("m1").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ms1").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "knife" && gameObject.name == "m2")
        {
            GameObject.Find("m3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("m3").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("m2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("m2").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ms2").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "knife" && gameObject.name == "m3")
        {
            GameObject.Find("m4").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("m4").GetComponent<BoxCollider2D>().enabled = true;

            GameObject.Find("m3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("m3").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ms3").GetComponent<SpriteRenderer>().enabled = true;
        }

        // The chicken finish tweens p5 and opens the final drag phase. It does not unlock another
        // button; completion is tracked by bas instead.
        if (Col.gameObject.name == "knife" && gameObject.name == "m4")
        {
            GameObject.Find("m4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("m4").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ms4").GetComponent<SpriteRenderer>().enabled = true;

            iTween.MoveTo(GameObject.Find("p5"), iTween.Hash("position", new Vector3(3.849f, -1.797f, 0f), "time", 2f, "easetype", iTween.EaseType.easeInOutExpo, "islocal", true));

            GameObject.Find("ms4").GetComponent<Drag>().enabled = true;
            GameObject.Find("ms3").GetComponent<Drag>().enabled = true;
            GameObject.Find("ms2").GetComponent<Drag>().enabled = true;
            GameObject.Find("ms1").GetComponent<Drag>().enabled = true;

            GameObject.Find("knife").GetComponent<Animator>().enabled = false;
            GameObject.Find("knife").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("knife").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ms4").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ms3").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ms2").GetComponent<BoxCollider2D>().enabled = true;
            GameObject.Find("ms1").GetComponent<BoxCollider2D>().enabled = true;
        }

        // Each chicken drop adds one to the shared counter before the slice is locked. Because the
        // collider is then disabled, the same slice cannot enter this target again and be counted
        // twice.
        if (Col.gameObject.name == "ms4" && gameObject.name == "ms4 (1)")
        {
            bas++;
            GameObject.Find("ms4").GetComponent<Drag>().enabled = false;
            GameObject.Find("ms4").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ms4").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ms4 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "ms3" && gameObject.name == "ms3 (1)")
        {
            bas++;
            GameObject.Find("ms3").GetComponent<Drag>().enabled = false;
            GameObject.Find("ms3").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ms3").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ms3 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        if (Col.gameObject.name == "ms2" && gameObject.name == "ms2 (1)")
        {
            bas++;
            GameObject.Find("ms2").GetComponent<Drag>().enabled = false;
            GameObject.Find("ms2").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ms2").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ms2 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }

        // Dropping ms1 unlocks nothing. The finish depends only on the count reaching 4, so the
        // four chicken slices may land in any order.
        if (Col.gameObject.name == "ms1" && gameObject.name == "ms1 (1)")
        {
            bas++;
            GameObject.Find("ms1").GetComponent<Drag>().enabled = false;
            GameObject.Find("ms1").GetComponent<BoxCollider2D>().enabled = false;

            GameObject.Find("ms1").GetComponent<SpriteRenderer>().enabled = false;
            GameObject.Find("ms1 (1)").GetComponent<SpriteRenderer>().enabled = true;
        }
    }


    /// <summary>
    /// Swaps the first pizza setup for the second, and is invoked by name because nothing in this
    /// class calls it. The counter is not reset here. Only a copy on an object named pizza1 zeroes
    /// it, so pizza2 starts with the current value.
    /// </summary>
    private void Next()
    {
        pizza1.SetActive(false);
        pizza2.SetActive(true);
    }

    /// <summary>
    /// Freezes time, swaps the pause button for the continue button and shows the black overlay.
    /// The enabled state of con's tk2dButton is the only record of being paused, and nobtn reads
    /// it, so Pause and Con must keep it in step with the time scale.
    /// </summary>
    private void Pause()
    {
        Time.timeScale = 0;
        GameObject.Find("con").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("con").GetComponent<tk2dButton>().enabled = true;

        GameObject.Find("puse").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("puse").GetComponent<tk2dButton>().enabled = false;
        GameObject.Find("black").GetComponent<SpriteRenderer>().enabled = true;
    }

    /// <summary>
    /// Exact reverse of Pause: the time scale goes back to 1, the continue button and overlay are
    /// hidden and the pause button is restored. It is the only shown code besides nobtn that lifts
    /// a pause.
    /// </summary>
    private void Con()
    {
        Time.timeScale = 1;
        GameObject.Find("con").GetComponent<SpriteRenderer>().enabled = false;
        GameObject.Find("con").GetComponent<tk2dButton>().enabled = false;

        GameObject.Find("puse").GetComponent<SpriteRenderer>().enabled = true;
        GameObject.Find("puse").GetComponent<tk2dButton>().enabled = true;
        GameObject.Find("black").GetComponent<SpriteRenderer>().enabled = false;
    }

    /// <summary>
    /// Application.Quit closes a built player. In the editor it has no effect, so the quit prompt
    /// stays open there until nobtn runs.
    /// </summary>
    public void quitbtn()
    {
        Application.Quit();
    }

    /// <summary>
    /// Closes the quit prompt opened by the back key and restores a time scale of 1, or keeps 0
    /// if the game was paused before the back key was pressed.
    /// </summary>
    public void nobtn()
    {
        QuitPanel.SetActive(false);
        // Con is looked up by name, so the con object must stay active for this lookup to find it,
        // even while its sprite and button are off.
        Time.timeScale = GameObject.Find("con").GetComponent<tk2dButton>().enabled ? 0 : 1;
    }
}
