/*
 * Drives each level's puzzle script through its public handlers and checks what it changes:
 * animator states, active children, positions, rotations, colours and texts. The class constructor
 * runs Launch before every test, since xUnit makes a new instance for each test. A test adds the
 * script and builds the objects it reads with Add, Make, Animators and Pieces. It wires private
 * fields by name with Set, then calls handlers directly or through Tap and TapChildren, which
 * picks children by index. Time moves on with Frame(seconds) or Frame(step, count).
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static StandIn.Host;

/// <summary>Each level puzzle, wired as its scene wires it and driven from its handlers.</summary>
public class PuzzleTests
{
    public PuzzleTests() => Launch();

    /// <summary>
    /// Names run "1", "2" and so on, one more than the index. Each animator gets the given number
    /// of children, hidden when asked.
    /// </summary>
    static Animator[] Animators(int count, int children = 0, bool hideChildren = false) =>
        Enumerable.Range(0, count).Select(i => Add<Animator>((i + 1).ToString(), null, children, hideChildren)).ToArray();

    static GameObject[] Objects(Component[] components) => components.Select(c => c.gameObject).ToArray();

    /// <summary>Objects named after the numbers, at x = their slot.</summary>
    static GameObject[] Pieces(params int[] names) =>
        names.Select((name, slot) => { GameObject piece = Make(name.ToString()); piece.transform.position = new Vector3(slot, 0, 0); return piece; }).ToArray();

    /// <summary>
    /// A child counts as on only when it and every parent are active.
    /// </summary>
    static bool On(GameObject parent, int child) => Child(parent, child).activeInHierarchy;
    static bool On(Component parent, int child) => On(parent.gameObject, child);
    static bool[] Ons(GameObject parent, int count) => Enumerable.Range(0, count).Select(i => On(parent, i)).ToArray();
    /// <summary>
    /// Euler angles come back in the range 0 to 360, so a turn of −90° reads as 270°.
    /// </summary>
    static float Z(GameObject o) => o.transform.rotation.eulerAngles.z;

    [Fact]
    public void Level4New()
    {
        Level4New level = Add<Level4New>();
        Animator box = Add<Animator>("box", null, 3), sheet = Add<Animator>("sheet");
        Set(level, "box", box.gameObject, "codeSheetAnim", sheet);
        // Child 2 of the box is still shown 0.9 s after the lid opens and is hidden once a full
        // second has passed.
        level.OpenLid();
        Assert.Equal("LidOpen", box.currentState);
        Frame(0.9f);
        Assert.True(On(box, 2));
        Frame(0.1f);
        Assert.False(On(box, 2));
        level.OpenCodesheet();
        Assert.Equal("PaperOpen", sheet.currentState);
    }

    [Fact]
    public void Level5New()
    {
        Level5New level = Add<Level5New>();
        Animator box = Add<Animator>("box", null, 3), sheet = Child(box.gameObject, 1).AddComponent<Animator>();
        Animator other = Add<Animator>("other", null, 3);
        // No fields are set. Tapping child 0 of a box makes the handler act on that box, so each
        // box is found from the tapped child's parent.
        Tap(level.OpenLid, Child(box.gameObject, 0));
        Assert.Equal("LidOpen", box.currentState);
        Frame(0.5f);
        // The second box opens 0.5 s after the first. At 1.0 s only the first has hidden its child
        // 2, and by 1.5 s the second has too, so each tap times its own box.
        Tap(level.OpenLid, Child(other.gameObject, 0));
        Frame(0.5f);
        Assert.Equal((false, true), (On(box, 2), On(other, 2)));
        Frame(0.5f);
        Assert.False(On(other, 2));
        // The sheet is the Animator on child 1, a sibling of the tapped child.
        Tap(level.OpenCodesheet, Child(box.gameObject, 0));
        Assert.Equal("OpenInPlace", sheet.currentState);
    }

    [Fact]
    public void Level6New()
    {
        Level6New level = Add<Level6New>();
        GameObject code = Make("code", null, 3, true), buttons = Make("buttons");
        for (int i = 0; i < 3; i++)
            Make(i.ToString(), buttons, 1, true);
        Set(level, "codePanel", code);
        // Button 2's own child flashes for less than 0.2 s. After presses 0 and 2 the first code
        // child shows, and after 0, 2, 1, 2 all three show.
        TapChildren(level.ButtonPressed, buttons, 0, 2);
        Assert.True(On(Child(buttons, 2), 0));
        Frame(0.2f);
        Assert.False(On(Child(buttons, 2), 0));
        Assert.Equal(new[] { true, false, false }, Ons(code, 3));
        TapChildren(level.ButtonPressed, buttons, 1, 2);
        Assert.Equal(new[] { true, true, true }, Ons(code, 3));
    }

    [Fact]
    public void Level12()
    {
        Level12 level = Add<Level12>();
        Animator letter = Add<Animator>();
        Set(level, "letterAnim", letter);
        level.OpenLetter();
        Assert.Equal("LetterIn", letter.currentState);
        level.CloseLetter();
        Assert.Equal("LetterOut", letter.currentState);
    }

    [Fact]
    public void Level15()
    {
        Level15 level = Add<Level15>();
        Animator slide = Add<Animator>();
        Set(level, "slidePanelAnim", slide);
        level.SlidePanel();
        Assert.Equal("SlideLeft", slide.currentState);
        level.SlideIdle();
        Assert.Equal("Idle", slide.currentState);
    }

    [Fact]
    public void Level16()
    {
        Level16 level = Add<Level16>();
        Animator cards = Add<Animator>();
        GameObject close = Make("close");
        Set(level, "cardsAnim", cards, "closeCardsButton", close);
        // The close button shows only while the cards are zoomed.
        level.OpenCards();
        Assert.True(close.activeInHierarchy);
        Assert.Equal("cardZoom", cards.currentState);
        level.CloseCards();
        Assert.False(close.activeInHierarchy);
        Assert.Equal("cardZoomOut", cards.currentState);
    }

    [Fact]
    public void Level25()
    {
        Level25 level = Add<Level25>();
        Animator mobile = Add<Animator>();
        Set(level, "mobileAnim", mobile);
        // Frame runs Start first. After that, ZoomMobile alternates between zooming in and zooming
        // out.
        Frame();
        level.ZoomMobile();
        Assert.Equal("ZoomMobile", mobile.currentState);
        level.ZoomMobile();
        Assert.Equal("ZoomMobileOut", mobile.currentState);
    }

    [Fact]
    public void Level29()
    {
        Level29 level = Add<Level29>();
        Animator[] bulbs = Animators(2);
        GameObject on = Make("on"), off = Make("off");
        off.SetActive(false);
        // blinkTimes gives bulb 0 one blink and bulb 1 two. The off button replaces the on button
        // while the sequence runs.
        Set(level, "bulbAnim", bulbs, "blinkTimes", new[] { 1, 2 }, "onButton", on, "offButton", off);
        level.Blink();
        Assert.Equal(("bulbBlink", false, true), (bulbs[0].currentState, on.activeInHierarchy, off.activeInHierarchy));
        // Bulb 0 is back to Idle by 0.8 s and bulb 1 blinks at 1.1 s. It blinks again by 3.0 s,
        // and the on button returns only between 3.8 s and 4.1 s.
        Frame(0.8f);
        Assert.Equal("Idle", bulbs[0].currentState);
        Frame(0.3f);
        Assert.Equal("bulbBlink", bulbs[1].currentState);
        Frame(1.1f);
        Frame(0.8f);
        Assert.Equal("bulbBlink", bulbs[1].currentState);
        Frame(0.8f);
        Assert.False(on.activeInHierarchy);
        Frame(0.3f);
        Assert.Equal((true, false), (on.activeInHierarchy, off.activeInHierarchy));
    }

    [Fact]
    public void Level30()
    {
        Level30 level = Add<Level30>();
        GameObject grid = Make("grid");
        // Ten buttons, each with three hidden children. The level holds only buttons 1 to 4 as its
        // sequence.
        Button[] buttons = Enumerable.Range(0, 10).Select(i => Add<Button>(i.ToString(), grid, 3, true)).ToArray();
        GameObject[] marked = Objects(buttons).Skip(1).Take(4).ToArray();
        Set(level, "buttonGrid", marked);
        // Tapping 1 and then 3 breaks the order. No progress mark (child 1) stays, button 3
        // flashes its child 0, and even buttons 0 and 8, which are outside the sequence, are
        // disabled for less than 0.3 s.
        TapChildren(level.GridCheck, grid, 1, 3);
        Assert.False(On(marked[0], 1));
        Assert.True(On(buttons[3], 0));
        Assert.False(buttons[0].interactable || buttons[8].interactable);
        Frame(0.3f);
        Assert.True(buttons[0].interactable && buttons[8].interactable);
        Assert.False(On(buttons[3], 0));
        // Taps 1, 2, 3 mark progress on each button. Tapping 4 then switches every marked button
        // from child 1 to child 2.
        TapChildren(level.GridCheck, grid, 1, 2, 3);
        Assert.True(On(marked[2], 1));
        TapChildren(level.GridCheck, grid, 4);
        Assert.All(marked, b => Assert.True(!On(b, 1) && On(b, 2)));
    }

    [Fact]
    public void Level32()
    {
        Level32 level = Add<Level32>();
        Animator[] boxes = Animators(7, 2);
        Animator sheet = Add<Animator>();
        GameObject buttons = Make("buttons", null, 8);
        Set(level, "boxes", Objects(boxes), "codeSheetAnim", sheet);
        // Taps on children 1, 2 and then 4 close the lids of boxes 0 and 1 and leave box 2 Idle.
        TapChildren(level.OpenLid, buttons, 1, 2, 4);
        Assert.Equal(new[] { "LidClose", "LidClose", "Idle" }, boxes.Take(3).Select(b => b.currentState));
        TapChildren(level.OpenLid, buttons, 1, 2, 3, 4, 5, 6);
        Assert.True(On(boxes[0], 1));
        // After taps 1 to 6, box 0 shows its child 1. Tapping 7 hides button 7 and leaves child 1
        // shown only on the last box.
        TapChildren(level.OpenLid, buttons, 7);
        Assert.False(On(buttons, 7));
        Assert.Equal(new[] { false, false, false, false, false, false, true }, boxes.Select(b => On(b, 1)));
        level.OpenCodesheet();
        Assert.Equal("CodeOpen", sheet.currentState);
    }

    [Fact]
    public void Level34()
    {
        Level34 level = Add<Level34>();
        // Seventeen pieces sit at x = slot 0 to 16. Piece "0" in slot 3 is the blank, and "4" sits
        // in slot 16.
        GameObject[] pieces = Pieces(1, 2, 3, 0, 5, 6, 7, 8, 9, 10, 11, 12, 13, 15, 14, 16, 4);
        Set(level, "blankPos", pieces[3], "pieces", pieces.ToArray());
        // Piece "4" trades places with the blank, so "4" goes to x 3 and the blank to x 16. Pieces
        // "1", "4" and "12" are then hidden, while "13" stays shown.
        Tap(level.SwapPositions, pieces[16]);
        Assert.Equal((3f, 16f), (pieces[16].transform.position.x, pieces[3].transform.position.x));
        Assert.False(pieces[0].activeInHierarchy || pieces[16].activeInHierarchy || pieces[11].activeInHierarchy);
        Assert.True(pieces[12].activeInHierarchy);
        // A second board holds 1 to 14, then 16 and 15, with "16" in slot 14 as the blank. Moving
        // "15" to x 14 hides it.
        GameObject[] board = Pieces(Enumerable.Range(1, 14).Append(16).Append(15).ToArray());
        Set(level, "blankPos", board[14], "pieces", board.ToArray());
        Tap(level.SwapPositions, board[15]);
        Assert.Equal((14f, false), (board[15].transform.position.x, board[15].activeInHierarchy));
    }

    [Fact]
    public void Level42()
    {
        Level42 level = Add<Level42>();
        GameObject coins = Make("coins");
        // Four coins with two hidden children each. The test taps child 1 of a coin and waits 0.2
        // s between taps.
        GameObject[] coin = Enumerable.Range(1, 4).Select(i => Make(i.ToString(), coins, 2, true)).ToArray();
        Text code = Add<Text>();
        AudioSource audio = Add<AudioSource>();
        AudioClip click = new AudioClip();
        Set(level, "coins", coin, "codeText", code, "audioSource", audio, "buttonClickClip", click);
        PlayerPrefs.SetInt("Play Sound", 1);
        foreach (int i in new[] { 0, 2 })
        {
            Tap(level.FlipCoin, Child(coin[i], 1));
            Frame(0.2f);
        }
        Assert.False(On(coin[0], 0) || On(coin[2], 0));
        foreach (GameObject c in coin)
        {
            Tap(level.FlipCoin, Child(c, 1));
            Frame(0.2f);
        }
        // Flipping coins 0 and 2, then all four, spells 4587. With Play Sound set to 1, the click
        // is played 2 + 4 = 6 times, once for each tap.
        Assert.Equal("4587", code.text);
        Assert.Equal(6, audio.playedClips.Count(c => c == click));
    }

    [Fact]
    public void Level55()
    {
        Level55 level = Add<Level55>();
        GameObject image = Make("image", null, 2), clock = Make("clock", null, 2);
        Set(level, "imagePanel", image, "clockImages", clock);
        // Each press swaps which of the two children is shown, on the image panel and on the clock
        // alike.
        level.ButtonPressedChangeImage();
        Assert.Equal(new[] { false, true, false, true }, Ons(image, 2).Concat(Ons(clock, 2)));
        level.ButtonPressedChangeImage();
        Assert.Equal(new[] { true, false, true, false }, Ons(image, 2).Concat(Ons(clock, 2)));
    }

    [Fact]
    public void Level58()
    {
        Level58 level = Add<Level58>();
        GameObject barrels = Make("barrels", null, 6);
        // After taps 0, 1, 1, 2, 1, 1, barrel 0 is hidden and barrel 1 shown. The eleven taps that
        // follow hide all six barrels.
        TapChildren(level.Tap, barrels, 0, 1, 1, 2, 1, 1);
        Assert.Equal(new[] { false, true }, Ons(barrels, 2));
        TapChildren(level.Tap, barrels, 1, 2, 2, 2, 2, 3, 3, 4, 4, 4, 5);
        Assert.All(Ons(barrels, 6), Assert.False);
    }

    [Fact]
    public void Level59()
    {
        Level59 level = Add<Level59>();
        GameObject[] notes = Pieces(0, 0, 0, 0);
        GameObject button = Make("button");
        Animator dance = Add<Animator>();
        Set(level, "pink", notes[0], "blue", notes[1], "yellow", notes[2], "red", notes[3], "button", button, "danceAnim", dance);
        // PlayNotes hides the button and starts the Rotation clip.
        level.PlayNotes();
        Assert.Equal((false, "Rotation"), (button.activeInHierarchy, dance.currentState));
        // 40 frames of 0.05 s is 2 s, by which time every note is above y = 0. After 500 frames in
        // all (25 s), the button and Idle are back.
        Frame(0.05f, 40);
        Assert.All(notes, n => Assert.True(n.transform.position.y > 0));
        Frame(0.05f, 460);
        Assert.Equal((true, "Idle"), (button.activeInHierarchy, dance.currentState));
        // After 15 s more, each note's x + y equals its starting slot, as when a note is back at y
        // = 0.
        Frame(0.05f, 300);
        Assert.Equal(new[] { 0f, 1f, 2f, 3f }, notes.Select(n => n.transform.position.x + n.transform.position.y));
    }

    [Fact]
    public void Level61()
    {
        Level61 level = Add<Level61>();
        GameObject[] pieces = Pieces(1, 2, 3, 4, 0, 5);
        // Pieces 1, 2, 3, 4, 0, 5 sit at x 0 to 5, with "0" in slot 4 as the blank.
        Set(level, "blankPos", pieces[4], "pieces", pieces.ToArray());
        // Piece "2" and the blank trade places to x 4 and x 1. Tapping it again trades them back.
        Tap(level.SwapPositions, pieces[1]);
        Assert.Equal((4f, 1f), (pieces[1].transform.position.x, pieces[4].transform.position.x));
        Assert.True(pieces[0].activeInHierarchy);
        Tap(level.SwapPositions, pieces[1]);
        // Moving "5" into slot 4 hides "1" and "5" and shows the blank piece.
        Tap(level.SwapPositions, pieces[5]);
        Assert.False(pieces[0].activeInHierarchy || pieces[5].activeInHierarchy);
        Assert.True(pieces[4].activeInHierarchy);
    }

    [Fact]
    public void Level65()
    {
        Add<Camera>().transform.position = new Vector3(0, 0, -10);
        GameObject handle = Make("handle"), plank = Make("plank"), texts = Make("texts", null, 5, true);
        handle.AddComponent<UnityEngine.EventSystems.EventTrigger>();
        handle.transform.position = new Vector3(0, 2, 0);
        Set(handle.AddComponent<Level65>(), "plankBoard", plank, "textsPanel", texts);
        Frame();
        Drag(handle, 300, 750);
        // Pulling to 750 lifts the handle from 2 to 2.5 and drops the plank by the same 0.5.
        // Pulling to 850 cannot lift it any further.
        Assert.Equal((2.5f, -0.5f), (handle.transform.position.y, plank.transform.position.y));
        Drag(handle, 300, 850);
        Assert.Equal(2.5f, handle.transform.position.y);
        // Each pull down to 620 shows the next text, and raising to 790 hides them. The sixth pull
        // wraps back to text 0.
        Drag(handle, 300, 620);
        Assert.True(On(texts, 0));
        Drag(handle, 300, 790);
        Assert.Equal(new[] { false, false }, Ons(texts, 2));
        for (int i = 1; i < 5; i++)
        {
            Drag(handle, 300, 620);
            Assert.True(On(texts, i));
            Drag(handle, 300, 790);
        }
        Drag(handle, 300, 620);
        Assert.Equal(new[] { true, false, false, false, false }, Ons(texts, 5));
        // In both checks the plank sits at 2 minus the handle's height: 2 − 2.5 = −0.5 at the top
        // and 2 − 1.2 = 0.8 here.
        Assert.Equal(1.2f, handle.transform.position.y, 4);
        Assert.Equal(0.8f, plank.transform.position.y, 4);
    }

    [Fact]
    public void Level66()
    {
        Rigidbody2D body = Add<Rigidbody2D>();
        body.gameObject.AddComponent<Level66>();
        // A vertical speed of 9 in either direction becomes ±4 with x set to 0, while a speed of 8
        // passes unchanged.
        body.velocity = new Vector2(3, 9);
        Frame();
        Assert.Equal((0f, 4f), (body.velocity.x, body.velocity.y));
        body.velocity = new Vector2(3, -9);
        Frame();
        Assert.Equal((0f, -4f), (body.velocity.x, body.velocity.y));
        body.velocity = new Vector2(3, 8);
        Frame();
        Assert.Equal((3f, 8f), (body.velocity.x, body.velocity.y));
    }

    [Fact]
    public void Level67()
    {
        Level67 level = Add<Level67>();
        GameObject door = Make("door"), buttons = Make("buttons", null, 4);
        Animator plank = Add<Animator>();
        door.SetActive(false);
        Set(level, "doorButton", door, "plank", plank.gameObject);
        // Six taps step button 3 down to −1.8 and the seventh resets it to 0, which fits 0.3 per
        // step.
        TapChildren(level.MoveAandCheck, buttons, 3, 3, 3, 3, 3, 3);
        Assert.Equal(-1.8f, Child(buttons, 3).transform.position.y, 4);
        TapChildren(level.MoveAandCheck, buttons, 3);
        Assert.Equal(0f, Child(buttons, 3).transform.position.y, 4);
        // The door stays hidden with button 0 at one step, button 1 at three, button 2 at two and
        // button 3 at four. A fifth step on button 3 shows the door and drops the plank.
        TapChildren(level.MoveAandCheck, buttons, 0, 1, 1, 1, 2, 2, 3, 3, 3, 3);
        Assert.False(door.activeInHierarchy);
        TapChildren(level.MoveAandCheck, buttons, 3);
        Assert.Equal((true, "PlankFall"), (door.activeInHierarchy, plank.currentState));
    }

    [Fact]
    public void Level68()
    {
        Level68 level = Add<Level68>();
        Scrollbar scroll = Add<Scrollbar>();
        Text text = Add<Text>();
        GameObject markers = Make("markers");
        for (int i = 0; i < 3; i++)
            Make(i.ToString(), markers, 1);
        Set(level, "scroll", scroll, "text", text);
        // Tapping marker 1 moves the scrollbar to 0.5 and shows only that marker's child.
        TapChildren(level.ButtonPressed, markers, 1);
        Assert.Equal(0.5f, scroll.value);
        Assert.Equal(new[] { false, true, false }, Enumerable.Range(0, 3).Select(i => On(Child(markers, i), 0)));
        // ScrollMove shows 3 at a value of 0, 9 at 1 and nothing at 0.4.
        foreach ((float value, string digit) in new[] { (0f, "3"), (1f, "9"), (0.4f, "") })
        {
            scroll.value = value;
            level.ScrollMove();
            Assert.Equal(digit, text.text);
        }
    }

    [Fact]
    public void Level69()
    {
        Level69 level = Add<Level69>();
        GameObject pointer = Make("pointer");
        Animator wheel = Add<Animator>("2", null, 2);
        Child(wheel.gameObject, 0).SetActive(false);
        Set(level, "meterPointer", pointer);
        // The wheel's child 1 hides, the pointer jumps to 260° and the wheel plays Rotate. Two
        // seconds later both are back at 0° and Idle, and child 0 shows only after a further
        // second.
        TapChildren(level.CheckMeter, wheel.gameObject, 1);
        Assert.Equal((false, 260f, "Rotate"), (On(wheel, 1), Z(pointer), wheel.currentState));
        Frame(2);
        Assert.Equal((0f, "Idle"), (Z(pointer), wheel.currentState));
        Frame(1);
        Assert.True(On(wheel, 0));
    }

    [Fact]
    public void Level74()
    {
        Level74 level = Add<Level74>();
        // Pieces "100" and "200" in slots 3 and 8 are two blanks, and no blankPos is set.
        GameObject[] pieces = Pieces(1, 2, 3, 100, 4, 5, 6, 7, 200, 8);
        Set(level, "pieces", pieces.ToArray());
        // Piece "4" in slot 4 trades places with "100". Swap later leaves "100" at x 9 and "200"
        // at x 4. This fits "8" having traded with "200" and then the two blanks exchanging
        // places.
        Tap(level.SwapPositions, pieces[4]);
        Assert.Equal((3f, 4f), (pieces[4].transform.position.x, pieces[3].transform.position.x));
        Assert.False(pieces[0].activeInHierarchy || pieces[4].activeInHierarchy);
        Assert.True(pieces[5].activeInHierarchy);
        Tap(level.SwapPositions, pieces[9]);
        Assert.False(pieces[5].activeInHierarchy || pieces[9].activeInHierarchy);
        level.Swap();
        Assert.Equal((9f, 4f), (pieces[3].transform.position.x, pieces[8].transform.position.x));
    }

    [Fact]
    public void Level76()
    {
        Level76 level = Add<Level76>();
        Animator[] cars = Animators(4);
        GameObject panel = Make("panel", null, 1, true);
        Button button = Add<Button>("go", panel);
        // Four cars, each playing Drive with a time of 2.
        Set(level, "cars", cars, "animationNames", new[] { "Drive" }, "carsTimes", new[] { 2, 2, 2, 2 });
        for (int round = 0; round < 2; round++)
        {
            // Each round disables the go button and shows the panel's child until the cars finish.
            // A second round proves that the level can be run again.
            Tap(level.MoveCars, button.gameObject);
            Assert.Equal((false, true), (button.interactable, On(panel, 0)));
            // The second clip starts at 7 to 9 s and holds 5 s; the first Idle falls at 7 or 8 s.
            Frame(0.1f, 95);
            Assert.All(cars, car => Assert.Equal("Drive", car.currentState));
            Assert.False(button.interactable);
            // 95 + 46 frames of 0.1 s come to 14.1 s. By then every car is Idle and the button is
            // enabled again.
            Frame(0.1f, 46);
            Assert.Equal((true, false), (button.interactable, On(panel, 0)));
            Assert.All(cars, car => Assert.Equal("Idle", car.currentState));
        }
    }

    [Fact]
    public void Level77()
    {
        Level77 level = Add<Level77>();
        GameObject panel = Make("panel", null, 1, true);
        Scrollbar[] scrolls = Enumerable.Range(0, 6).Select(i => Add<Scrollbar>("scroll" + i, panel)).ToArray();
        Set(level, "scrolls", scrolls);
        // Scrolls 2 and 3 keep 0, so the values are 0.5, 0, 0, 0, 1 and then 0.3 for the last. The
        // panel stays hidden until the last scroll reads 0.5, and then every scroll hides.
        foreach ((int i, float value) in new[] { (0, 0.5f), (1, 0f), (4, 1f), (5, 0.3f) })
        {
            scrolls[i].value = value;
            Tap(level.CheckValue, scrolls[i].gameObject);
        }
        Assert.False(On(panel, 0));
        scrolls[5].value = 0.5f;
        Tap(level.CheckValue, scrolls[5].gameObject);
        Assert.True(On(panel, 0));
        Assert.All(scrolls, s => Assert.False(s.gameObject.activeInHierarchy));
    }

    [Fact]
    public void Leve81()
    {
        Leve81 level = Add<Leve81>();
        GameObject parent = Make("images");
        GameObject[] images = Pieces(0, 1, 2, 3, 4);
        foreach (GameObject image in images)
            image.transform.SetParent(parent.transform);
        Tap(level.SwapPositions, images[3], images[3]);
        Assert.Equal(new[] { 0f, 3f, 1f, 2f, 4f }, images.Select(i => i.transform.position.x));
        Tap(level.SwapPositions, images[3], images[3], images[3]);
        Assert.Equal(new[] { 4f, 3f, 1f, 0f, 2f }, images.Select(i => i.transform.position.x));
    }

    [Fact]
    public void Level94()
    {
        Level94 level = Add<Level94>();
        Animator magnifier = Add<Animator>(), note = Add<Animator>(), grid = Add<Animator>();
        Button noteButton = note.gameObject.AddComponent<Button>();
        noteButton.interactable = false;
        Set(level, "note", note.gameObject);
        // The magnifier pops and makes the note button interactable. The note and the iron grid
        // then play their own clips.
        Tap(level.magnifierPressed, magnifier.gameObject);
        Assert.Equal(("Pop", true), (magnifier.currentState, noteButton.interactable));
        Tap(level.notePressed, note.gameObject);
        Tap(level.ironGridPressed, grid.gameObject);
        Assert.Equal(("noteOpen", "Pop"), (note.currentState, grid.currentState));
    }

    [Fact]
    public void Level95()
    {
        Level95 level = Add<Level95>();
        GameObject grid = Make("grid"), text = Make("text");
        Button[] buttons = Enumerable.Range(0, 9).Select(i => Add<Button>(i.ToString(), grid, 2)).ToArray();
        Animator frame = Add<Animator>();
        text.SetActive(false);
        Set(level, "buttons", Objects(buttons), "text", text, "frame", frame);
        Frame();
        // After every button once and then 2, 3 and 7 again, button 2 shows child 1 and button 8
        // shows child 0. The text stays hidden until button 8 is tapped once more, which drops the
        // frame and disables every button.
        TapChildren(level.ButtonPressed, grid, 0, 1, 2, 3, 4, 5, 6, 7, 8, 2, 3, 7);
        Assert.Equal((false, true, true, false), (On(buttons[2], 0), On(buttons[2], 1), On(buttons[8], 0), On(buttons[8], 1)));
        Assert.False(text.activeInHierarchy);
        TapChildren(level.ButtonPressed, grid, 8);
        Assert.Equal((true, "FrameFall"), (text.activeInHierarchy, frame.currentState));
        Assert.All(buttons, b => Assert.False(b.interactable));
    }

    [Fact]
    public void Level98()
    {
        Level98 level = Add<Level98>();
        GameObject parent = Make("images");
        GameObject[] images = Pieces(0, 1, 2, 3, 4, 5, 6);
        foreach (GameObject image in images)
            image.transform.SetParent(parent.transform);
        Tap(level.SwapPositions, images[6], images[6]);
        Assert.Equal(new[] { 6f, 0f, 2f, 3f, 4f, 5f, 1f }, images.Select(i => i.transform.position.x));
    }

    [Fact]
    public void Level99AndSwapObjects()
    {
        GameObject[] tiles = Pieces(0, 1, 2);
        Level99 level = Add<Level99>();
        SwapObjects swap = Add<SwapObjects>();
        Set(level, "blankPos", tiles[0]);
        Set(swap, "blankPos", tiles[0]);
        // Both scripts share tile 0 as the blank. Tile 1 moves to x 0 and the blank to x 1, then
        // tile 2 moves to x 1 and the blank to x 2, which gives 2, 0, 1.
        Tap(level.SwapPositions, tiles[1]);
        Tap(swap.SwapPositions, tiles[2]);
        Assert.Equal(new[] { 2f, 0f, 1f }, tiles.Select(t => t.transform.position.x));
    }

    [Fact]
    public void Level103()
    {
        Level103 level = Add<Level103>();
        Animator panel = Add<Animator>("panel", null, 3), rope = Child(panel.gameObject, 2).AddComponent<Animator>();
        GameObject clocks = Make("clocks");
        for (int i = 0; i < 5; i++)
            Make(i.ToString(), clocks, 1);
        // The rope starts swinging so the test can check that solving sets it back to Idle.
        rope.Play("Swing");
        Set(level, "panel", panel);
        Frame();
        // Clocks 0 to 3, tapped one to four times, leave the panel Idle. One tap on clock 4 drops
        // it.
        TapChildren(level.ClockPressed, clocks, 0, 1, 1, 2, 2, 2, 3, 3, 3, 3);
        Assert.Equal("Idle", panel.currentState);
        TapChildren(level.ClockPressed, clocks, 4);
        Assert.Equal(("PanelDrop", "Idle"), (panel.currentState, rope.currentState));
        // One tap leaves clock 0's hand at 270° and four taps leave clock 3's hand at 0°, a step
        // that comes full circle after four taps.
        Assert.Equal((270f, 0f), (Z(Child(Child(clocks, 0), 0)), Z(Child(Child(clocks, 3), 0))));
    }

    [Fact]
    public void Level105()
    {
        Level105 level = Add<Level105>();
        Animator[] boxes = Animators(4, 2);
        GameObject code1 = Make("code1"), code2 = Make("code2"), buttons = Make("buttons", null, 5);
        code1.SetActive(false);
        code2.SetActive(false);
        Set(level, "boxes", Objects(boxes), "code1", code1, "code2", code2);
        // Taps 1 and 2 open box 1 with its child 1 hidden. A wrong tap on 4 closes boxes 0 and 1,
        // and their child 1 shows again within a second.
        TapChildren(level.OpenLid, buttons, 1, 2);
        Assert.Equal((false, "LidOpen"), (On(boxes[1], 1), boxes[1].currentState));
        TapChildren(level.OpenLid, buttons, 4);
        Assert.Equal(new[] { "LidClose", "LidClose", "Idle" }, boxes.Take(3).Select(b => b.currentState));
        Frame(1);
        Assert.True(On(boxes[0], 1) && On(boxes[1], 1));
        // Taps 1, 2, 3 leave code1 hidden, and a tap on 4 then shows both codes.
        TapChildren(level.OpenLid, buttons, 1, 2, 3);
        Assert.False(code1.activeInHierarchy);
        TapChildren(level.OpenLid, buttons, 4);
        Assert.True(code1.activeInHierarchy && code2.activeInHierarchy);
    }

    [Fact]
    public void Level106()
    {
        Level106 level = Add<Level106>();
        Animator frame = Add<Animator>("0"), other = Add<Animator>("1");
        // Four taps on the frame and then one on another frame reset the count. Four more taps
        // still leave it Idle, and a fifth drops it.
        Tap(level.FrameTapped, frame.gameObject, frame.gameObject, frame.gameObject, frame.gameObject, other.gameObject);
        Tap(level.FrameTapped, frame.gameObject, frame.gameObject, frame.gameObject, frame.gameObject);
        Assert.Equal("Idle", frame.currentState);
        Tap(level.FrameTapped, frame.gameObject);
        Assert.Equal("FrameFall", frame.currentState);
    }

    [Fact]
    public void Level109()
    {
        Level109 level = Add<Level109>();
        Animator frame = Add<Animator>();
        GameObject tv = Make("tv"), clocks = Make("clocks");
        for (int i = 0; i < 4; i++)
            Make(i.ToString(), clocks, 1);
        tv.SetActive(false);
        Set(level, "frame", frame, "tvImage", tv);
        Frame();
        // Clocks tapped 2, 3, 0 and 4 times leave the frame Idle. One tap on clock 2 drops it,
        // after which the remote shows the TV.
        TapChildren(level.ClockPressed, clocks, 0, 0, 1, 1, 1, 3, 3, 3, 3);
        Assert.Equal("Idle", frame.currentState);
        TapChildren(level.ClockPressed, clocks, 2);
        Assert.Equal("FrameFall", frame.currentState);
        level.RemotePressed();
        Assert.True(tv.activeInHierarchy);
    }

    [Fact]
    public void Level110()
    {
        Level110 level = Add<Level110>();
        Animator photo = Add<Animator>();
        Set(level, "photo", photo);
        // Two presses leave the position parameter at 2.
        level.CameraPressed();
        level.CameraPressed();
        Assert.Equal(2, photo.GetInteger("position"));
    }

    /// <summary>Buttons "0".."3" with a hidden child each; the level's four animators or objects to drop.</summary>
    static (GameObject buttons, Animator[] drops) Sequence<T>(T level, string field) where T : Component
    {
        // Each button carries an Image with one hidden child. Frame lets the level's Start run
        // after the field is set.
        GameObject buttons = Make("buttons");
        for (int i = 0; i < 4; i++)
            Add<UnityEngine.UI.Image>(i.ToString(), buttons, 1, true);
        Animator[] drops = Animators(4, 1, true);
        Set(level, field, Objects(drops));
        Frame();
        return (buttons, drops);
    }

    [Fact]
    public void Level111()
    {
        Level111 level = Add<Level111>();
        GameObject door = Make("door");
        door.SetActive(false);
        Set(level, "doorButton", door);
        (GameObject buttons, Animator[] planks) = Sequence(level, "planks");
        // After these eight taps only plank 0 has fallen. Twelve more leave the door hidden, and a
        // final 0 drops every plank and shows the door.
        TapChildren(level.ButtonPressed, buttons, 0, 1, 1, 0, 1, 2, 1, 0);
        Assert.Equal(new[] { "PlankFall", "Idle" }, planks.Take(2).Select(p => p.currentState));
        TapChildren(level.ButtonPressed, buttons, 2, 1, 0, 1, 2, 0, 1, 2, 1, 0, 1, 1);
        Assert.False(door.activeInHierarchy);
        TapChildren(level.ButtonPressed, buttons, 0);
        Assert.All(planks, p => Assert.Equal("PlankFall", p.currentState));
        Assert.True(door.activeInHierarchy);
    }

    [Fact]
    public void Level112()
    {
        Level112 level = Add<Level112>();
        (GameObject buttons, Animator[] frames) = Sequence(level, "frames");
        // Frames 0 to 2 fall after 0, 1, 0, 2, 0, 1, 3 while frame 3 stays up. The taps 0, 1, 2
        // then drop it.
        TapChildren(level.ButtonPressed, buttons, 0, 1, 0, 2, 0, 1, 3);
        Assert.Equal(new[] { "FrameFall", "FrameFall", "FrameFall", "Idle" }, frames.Select(f => f.currentState));
        TapChildren(level.ButtonPressed, buttons, 0, 1, 2);
        Assert.Equal("FrameFall", frames[3].currentState);
    }

    [Fact]
    public void Level115()
    {
        Level115 level = Add<Level115>();
        GameObject door = Make("door");
        door.SetActive(false);
        Set(level, "doorButton", door);
        (GameObject buttons, Animator[] planks) = Sequence(level, "planks");
        // Sixteen taps on buttons 0 and 1 drop three planks, and one more 0 shows the door.
        TapChildren(level.ButtonPressed, buttons, 1, 0, 1, 0, 1, 1, 1, 0, 0, 1, 0, 1, 1, 0, 0, 1);
        Assert.Equal(new[] { "PlankFall", "PlankFall", "PlankFall", "Idle" }, planks.Select(p => p.currentState));
        TapChildren(level.ButtonPressed, buttons, 0);
        Assert.True(door.activeInHierarchy);
    }

    [Fact]
    public void Level132()
    {
        Level132 level = Add<Level132>();
        (GameObject buttons, Animator[] shown) = Sequence(level, "buttons");
        TapChildren(level.ButtonPressed, buttons, 3, 2, 1, 3, 2, 1, 3, 0, 1, 2, 0, 1, 3, 0, 2, 0);
        // Button 0's image goes black on the tap and is white again within 0.2 s.
        Assert.Equal(Color.black, Child(buttons, 0).GetComponent<UnityEngine.UI.Image>().color);
        Frame(0.2f);
        Assert.Equal(Color.white, Child(buttons, 0).GetComponent<UnityEngine.UI.Image>().color);
        // Ten more taps show the children of the first three buttons, and a tap on 2 shows the
        // fourth.
        TapChildren(level.ButtonPressed, buttons, 3, 2, 3, 2, 3, 2, 0, 2, 3, 0);
        Assert.Equal(new[] { true, true, true, false }, shown.Select(b => On(b, 0)));
        TapChildren(level.ButtonPressed, buttons, 2);
        Assert.True(On(shown[3], 0));
    }

    [Fact]
    public void Level120()
    {
        Level120 level = Add<Level120>();
        Animator frame = Add<Animator>();
        GameObject[] pieces = Pieces(0, 10, 100, 101, 4, 200, 201, 7, 1, 49);
        // Piece "49" in slot 9 is the blank.
        Set(level, "blankPos", pieces[9], "frame", frame, "pieces", pieces.ToArray());
        // Piece "4" moves out and back, which leaves the frame Idle. Then "10" trades from x 1 to
        // the blank's x 9 and the frame falls.
        Tap(level.SwapPositions, pieces[4]);
        Tap(level.SwapPositions, pieces[4]);
        Assert.Equal("Idle", frame.currentState);
        Tap(level.SwapPositions, pieces[1]);
        Assert.Equal((9f, "FrameFall"), (pieces[1].transform.position.x, frame.currentState));
    }

    [Fact]
    public void Level122()
    {
        Level122 level = Add<Level122>();
        GameObject tiles = Make("tiles", null, 5);
        Child(tiles, 4).SetActive(false);
        // Turning tile 1 three times and tile 2 twice leaves child 4 hidden. One turn of tile 3
        // shows it.
        TapChildren(level.Rotate, tiles, 1, 1, 1, 2, 2);
        Assert.False(On(tiles, 4));
        TapChildren(level.Rotate, tiles, 3);
        Assert.True(On(tiles, 4));
    }

    [Fact]
    public void Level126()
    {
        Level126 level = Add<Level126>();
        GameObject tiles = Make("tiles", null, 4), text1 = Make("text1"), text2 = Make("text2");
        text2.SetActive(false);
        Set(level, "text1", text1, "text2", text2);
        // Three turns of tile 0 and two of tile 2 leave text1 shown. One turn of tile 3 swaps it
        // for text2.
        TapChildren(level.Rotate, tiles, 0, 0, 0, 2, 2);
        Assert.True(text1.activeInHierarchy);
        TapChildren(level.Rotate, tiles, 3);
        Assert.Equal((false, true), (text1.activeInHierarchy, text2.activeInHierarchy));
    }

    [Fact]
    public void Level125()
    {
        Level125 level = Add<Level125>();
        GameObject parent = Make("parent", null, 2);
        // Child 1 shows after two taps on child 0, hides after a third tap and shows again after
        // three more.
        TapChildren(level.ButtonPressed, parent, 0, 0);
        Assert.True(On(parent, 1));
        TapChildren(level.ButtonPressed, parent, 0);
        Assert.False(On(parent, 1));
        TapChildren(level.ButtonPressed, parent, 0, 0, 0);
        Assert.True(On(parent, 1));
    }

    [Fact]
    public void Level127()
    {
        Level127 level = Add<Level127>();
        GameObject birds = Make("birds");
        Button[] buttons = Enumerable.Range(0, 4).Select(i => Add<Button>(i.ToString(), birds)).ToArray();
        Animator bird = buttons[2].gameObject.AddComponent<Animator>();
        // Flying sets the bird's fly flag and disables all four buttons for up to one second.
        TapChildren(level.Fly, birds, 2);
        Assert.True(bird.GetBool("fly"));
        Assert.All(buttons, b => Assert.False(b.interactable));
        Frame(1);
        Assert.False(bird.GetBool("fly"));
        Assert.All(buttons, b => Assert.True(b.interactable));
    }

    [Fact]
    public void Level128()
    {
        Level128 level = Add<Level128>();
        Animator[] boxes = Animators(8, 2);
        Animator sheet = Add<Animator>();
        GameObject paper = Make("paper"), buttons = Make("buttons", null, 9);
        Set(level, "boxes", Objects(boxes), "paper", paper, "codeSheetAnim", sheet);
        // As in Level32 but with eight boxes, taps 1 and then 3 close box 0. Taps 1 to 7 show
        // button 8, whose tap hides it and leaves child 1 shown only on the last box.
        TapChildren(level.OpenLid, buttons, 1, 3);
        Assert.Equal(new[] { "LidClose", "Idle" }, boxes.Take(2).Select(b => b.currentState));
        TapChildren(level.OpenLid, buttons, 1, 2, 3, 4, 5, 6, 7);
        Assert.True(On(buttons, 8));
        TapChildren(level.OpenLid, buttons, 8);
        Assert.False(On(buttons, 8));
        Assert.Equal(new[] { false, false, false, false, false, false, false, true }, boxes.Select(b => On(b, 1)));
        // Opening the sheet also hides the paper.
        level.OpenCodesheet();
        Assert.Equal(("CodeOpen", false), (sheet.currentState, paper.activeInHierarchy));
    }

    [Fact]
    public void Level129()
    {
        Level129 level = Add<Level129>();
        Text text = Add<Text>(), text1 = Add<Text>();
        GameObject birds = Make("birds");
        // Birds are named 10 to 28 in slots 0 to 18 and 52 in slot 19, so slot 13 is "23", slot 11
        // is "21" and slot 4 is "14".
        Image[] bird = Enumerable.Range(0, 20).Select(i => Add<Image>((i == 19 ? 52 : i + 10).ToString(), birds)).ToArray();
        Set(level, "text", text, "text1", text1);
        Color halfRed = Color.red, halfGreen = Color.green;
        halfRed.a = halfGreen.a = 0.5f;
        // Tapping 23 and then 10 hides 23 and tints 10 a half-transparent red. Tapping 23 and then
        // 21 hides 10 and tints 21 a half-transparent green.
        TapChildren(level.BirdPressed, birds, 13, 0);
        Assert.Equal((halfRed, 0f), (bird[0].color, bird[13].color.a));
        TapChildren(level.BirdPressed, birds, 13, 11);
        Assert.Equal((0f, halfGreen), (bird[0].color.a, bird[11].color));
        // Bird 52 turns the text black, and bird 14 then turns both texts green.
        TapChildren(level.BirdPressed, birds, 19);
        Assert.Equal(Color.black, text.color);
        TapChildren(level.BirdPressed, birds, 4);
        Assert.Equal((Color.green, Color.green), (text.color, text1.color));
    }

    [Fact]
    public void LevelAnimations()
    {
        LevelAnimations level = Add<LevelAnimations>();
        Animator[] anims = Animators(9);
        GameObject on = Make("on"), off = Make("off"), closeCards = Make("closeCards"), closeSheets = Make("closeSheets"), grid = Make("grid");
        GameObject[] buttonGrid = Enumerable.Range(1, 4).Select(i => Make(i.ToString(), grid, 2, true)).ToArray();
        // One script holds the animators of several levels, in the order checked below.
        Set(level, "letterAnim", anims[0], "slidePanelAnim", anims[1], "mobileAnim", anims[2], "cardsAnim", anims[3], "pinkSheetAnim", anims[4],
            "creamSheetAnim", anims[5], "blueSheetAnim", anims[6], "bulbAnim", anims.Skip(7).ToArray(), "blinkTimes", new[] { 1, 1 },
            "onButton", on, "offButton", off, "buttonGrid", buttonGrid, "closeCardsButton", closeCards, "closeSheetsButton", closeSheets);
        Frame();
        level.OpenLetter();
        level.SlidePanel();
        level.ZoomMobile();
        level.OpenCards();
        // Opening the cream sheet fades it in and leaves the pink and blue sheets Idle.
        // CloseSheets later fades all three out.
        level.OpenCreamSheet();
        level.Blink();
        Assert.Equal(new[] { "LetterIn", "SlideLeft", "ZoomMobile", "cardZoom", "Idle", "FadeIn", "Idle", "bulbBlink", "Idle" }, anims.Select(a => a.currentState));
        Assert.Equal((true, true, false), (closeCards.activeInHierarchy, closeSheets.activeInHierarchy, on.activeInHierarchy));
        level.CloseLetter();
        level.SlideIdle();
        level.ZoomMobile();
        level.CloseCards();
        level.CloseSheets();
        // After 0.8 s + 0.3 s, bulb 0 is Idle again and bulb 1 is blinking. 2.2 s more bring the
        // on button back.
        Frame(0.8f);
        Frame(0.3f);
        Assert.Equal(new[] { "LetterOut", "Idle", "ZoomMobileOut", "cardZoomOut", "FadeOut", "FadeOut", "FadeOut", "Idle", "bulbBlink" }, anims.Select(a => a.currentState));
        Assert.Equal((false, false), (closeCards.activeInHierarchy, closeSheets.activeInHierarchy));
        Frame(1.1f, 2);
        Assert.Equal((true, false), (on.activeInHierarchy, off.activeInHierarchy));
        // A grid of four buttons with two hidden children each. A wrong order clears child 0, the
        // right order marks it, and finishing switches every button to child 1.
        TapChildren(level.GridCheck, grid, 0, 2);
        Assert.False(On(buttonGrid[0], 0));
        TapChildren(level.GridCheck, grid, 0, 1, 2);
        Assert.True(On(buttonGrid[2], 0));
        TapChildren(level.GridCheck, grid, 3);
        Assert.All(buttonGrid, b => Assert.True(!On(b, 0) && On(b, 1)));
    }

    [Fact]
    public void LevelAnims31To40()
    {
        // One script combines the box, coin and sliding-piece puzzles of Level32, Level42 and
        // Level34, checked here with the same layouts.
        LevelAnims31To40 level = Add<LevelAnims31To40>();
        Animator[] boxes = Animators(7, 2);
        Animator sheet = Add<Animator>();
        GameObject buttons = Make("buttons", null, 8), coins = Make("coins");
        GameObject[] coin = Enumerable.Range(1, 4).Select(i => Make(i.ToString(), coins, 2, true)).ToArray();
        GameObject[] pieces = Pieces(1, 2, 3, 0, 5, 6, 7, 8, 9, 10, 11, 12, 13, 15, 14, 16, 4);
        Text code = Add<Text>();
        Set(level, "boxes", Objects(boxes), "codeSheetAnim", sheet, "coins", coin, "codeText", code, "blankPos", pieces[3], "pieces", pieces.ToArray());
        TapChildren(level.OpenLid, buttons, 1, 3);
        Assert.Equal("LidClose", boxes[0].currentState);
        TapChildren(level.OpenLid, buttons, 1, 2, 3, 4, 5, 6, 7);
        Assert.Equal((false, false, true), (On(buttons, 7), On(boxes[5], 1), On(boxes[6], 1)));
        level.OpenCodesheet();
        Assert.Equal("CodeOpen", sheet.currentState);
        // Flips 1, 0, 1, 2, 3 also spell 4587.
        foreach (int i in new[] { 1, 0, 1, 2, 3 })
        {
            Tap(level.FlipCoin, Child(coin[i], 1));
            Frame(0.2f);
        }
        Assert.Equal("4587", code.text);
        Tap(level.SwapPositions, pieces[16]);
        Assert.False(pieces[0].activeInHierarchy || pieces[16].activeInHierarchy);
        Assert.True(pieces[12].activeInHierarchy);
        GameObject[] board = Pieces(Enumerable.Range(1, 14).Append(16).Append(15).ToArray());
        Set(level, "blankPos", board[14], "pieces", board.ToArray());
        Tap(level.SwapPositions, board[15]);
        Assert.Equal((14f, false), (board[15].transform.position.x, board[15].activeInHierarchy));
    }

    [Fact]
    public void OpenClosePaperAndOpenPaper()
    {
        OpenClosePaper paper = Add<OpenClosePaper>();
        OpenPaper note = Add<OpenPaper>();
        Animator anim = Add<Animator>(), noteAnim = Add<Animator>();
        GameObject close = Make("close"), door = Make("door");
        // Clip names come from fields. Open shows the close button and hides the door, and Close
        // reverses both.
        Set(paper, "anim", anim, "animationName1", "PaperIn", "animationName2", "PaperOut", "closeButton", close, "doorButton", door);
        Set(note, "anim", noteAnim, "animationName", "NoteIn");
        paper.Open();
        Assert.Equal(("PaperIn", true, false), (anim.currentState, close.activeInHierarchy, door.activeInHierarchy));
        paper.Close();
        Assert.Equal(("PaperOut", false, true), (anim.currentState, close.activeInHierarchy, door.activeInHierarchy));
        note.Open();
        Assert.Equal("NoteIn", noteAnim.currentState);
    }

    [Fact]
    public void RotateButton()
    {
        RotateButton level = Add<RotateButton>();
        GameObject panel = Make("panel");
        // Each button is the only child of a panel child, so rotations are read from its parent.
        // Child 4 of the panel is the hidden image.
        GameObject[] buttons = Enumerable.Range(0, 4).Select(i => Child(Make(i.ToString(), panel, 1), 0)).ToArray();
        Make("image", panel).SetActive(false);
        Tap(level.Rotate, buttons[0], buttons[0], buttons[0], buttons[1], buttons[1]);
        Assert.False(On(panel, 4));
        Tap(level.Rotate, buttons[2]);
        // Three, two, one and no taps leave 90°, 180°, 270° and 0°, each tap taking 90° off the
        // parent's angle. The image shows once that arrangement is reached.
        Assert.Equal(new[] { 90f, 180f, 270f, 0f }, buttons.Select(b => Z(b.transform.parent.gameObject)));
        Assert.True(On(panel, 4));
    }

    [Fact]
    public void RotateTelescope()
    {
        RotateTelescope level = Add<RotateTelescope>();
        GameObject panel = Make("panel", null, 5), telescope = Child(panel, 4);
        // The telescope starts at 25° and each Rotate adds 25°. At 50° child 3 is scaled to 3, and
        // at 125° child 0 is.
        telescope.transform.Rotate(0, 0, 25);
        Set(level, "telescope", telescope);
        float[] Scales() => Enumerable.Range(0, 4).Select(i => Child(panel, i).transform.localScale.x).ToArray();
        level.Rotate();
        Assert.Equal(50f, Z(telescope));
        Assert.Equal(new[] { 1f, 1f, 1f, 3f }, Scales());
        for (int i = 0; i < 3; i++)
            level.Rotate();
        Assert.Equal(125f, Z(telescope));
        Assert.Equal(new[] { 3f, 1f, 1f, 1f }, Scales());
        // The angles checked fit a sweep that carries on to 150°, comes back down to 25° and then
        // rises again.
        level.Rotate();
        level.Rotate();
        Assert.Equal(125f, Z(telescope));
        for (int i = 0; i < 4; i++)
            level.Rotate();
        Assert.Equal(25f, Z(telescope));
        level.Rotate();
        Assert.Equal(50f, Z(telescope));
    }

    [Fact]
    public void DragRope()
    {
        Add<Camera>().transform.position = new Vector3(0, 0, -10);
        GameObject rope = Make("rope"), plank = Make("plank");
        rope.AddComponent<UnityEngine.EventSystems.EventTrigger>();
        rope.transform.position = new Vector3(0, 2, 0);
        Set(rope.AddComponent<DragRope>(), "plankBoard", plank);
        Frame();
        // Pulling to 750 gives a rope at 2.5 and a plank at −0.5, as in Level65. Dragging back
        // down to 450 moves neither.
        Drag(rope, 300, 750);
        Assert.Equal((2.5f, -0.5f), (rope.transform.position.y, plank.transform.position.y));
        Drag(rope, 300, 450);
        Assert.Equal((2.5f, -0.5f), (rope.transform.position.y, plank.transform.position.y));
    }
}
