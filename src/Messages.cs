/*
 * Queues on-screen notices and shows them one at a time. AddMessage builds a MessageItem and
 * places it in MessageList, Update animates and times the item at index 0, and Draw renders that
 * same item each frame. Both methods share the class's static fields and the head item's Offset
 * and Velocity, which Update advances and Draw can also rewrite. Ordinary notices fade out after
 * their set time. Persistent ones slide in, move GameProperties.PlayState away from Playing and
 * stay until the player presses Back or the A button. Draw reads MessageList[0] only while
 * ShowingMessage is true, so the list must not be emptied without clearing that flag.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace Smooth_Operators
{
    /// <summary>
    /// All notice state lives in static fields, so there is one queue for the whole game, and only
    /// the item at index 0 is animated or drawn.
    /// </summary>
    static class Messages
    {
        /// <summary>
        /// 20 is only the starting capacity, and the list grows past it; AddMessage inserts items
        /// and Update removes them from the front.
        /// </summary>
        public static List<MessageItem> MessageList = new List<MessageItem>(20);
        /// <summary>
        /// True while the head item is on screen; it is set when a notice starts and cleared when
        /// that notice is removed.
        /// </summary>
        public static bool ShowingMessage = false;
        /// <summary>
        /// Time the head has counted toward ShowForSeconds; it does not advance while a persistent
        /// notice waits, and it is reset to zero on removal.
        /// </summary>
        public static TimeSpan ShowTimer = TimeSpan.Zero;
        public static string Category;
        /// <summary>
        /// True while a persistent head waits for dismissal; this differs from each item's
        /// IsPersistant flag, which Update clears when the player dismisses the notice.
        /// </summary>
        public static bool Persistant;
        static Color MessageColor = Color.White;
        /// <summary>
        /// Opacity of the current notice, set to 1 when it starts and lowered by 0.05 per update in
        /// its last second; Draw multiplies every colour by it.
        /// </summary>
        static float Alpha;

        /// <summary>
        /// Counts all the time the head has been showing, including a persistent wait, and is reset
        /// when the head is removed.
        /// </summary>
        public static TimeSpan MessageTimer;

        #region Methods

        /// <summary>
        /// Starts the head notice if none is showing, then advances its slide, timer and fade, and
        /// removes it once any end condition is met.
        /// </summary>
        public static void Update(GameTime gameTime)
        {
            // A persistent notice at the head does not start while the shop menu is open, but a
            // non-persistent one starts regardless of play state.
            if (GameProperties.PlayState != Generals.PlayStates.ShowingShopMenu || (MessageList.Count() > 0 && MessageList[0].IsPersistant == false))
            {
                if (MessageList.Count() > 0 && ShowingMessage == false)
                {
                    Assets.SFX_Message.Play(0.5f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                    Alpha = 1.0f;
                    ShowingMessage = true;
                }
            }

            if (ShowingMessage)
            {
                MessageTimer += gameTime.ElapsedGameTime;

                // A persistent notice accelerates downward by 3 per update while Offset is
                // negative, then stops; the final step is added in full, so the resting offset can
                // end above zero.
                if (MessageList[0].IsPersistant == true)
                {
                    if (MessageList[0].Offset < 0)
                    {
                        MessageList[0].Velocity += 3.0f;
                    }
                    else MessageList[0].Velocity = 0.0f;
                    MessageList[0].Offset += MessageList[0].Velocity;

                    // Returns the shop menu to its main menu with no active item while the notice
                    // covers it.
                    if (GameProperties.PlayState == Generals.PlayStates.ShowingShopMenu)
                    {
                        ShopMenu.ActiveItem = -1;
                        ShopMenu.ShopMenuState = Generals.ShopMenuStates.MainMenu;
                        ShopMenu.ShopState = Generals.ShopStates.Selecting;
                    }

                    Persistant = true;
                    // Setting this to 1 means that once the notice is dismissed, the fade check
                    // below holds at once (1 - 0 <= 1), so the notice fades and slides off
                    // immediately.
                    MessageList[0].ShowForSeconds = 1;
                    GameProperties.PlayState = Generals.PlayStates.ShowingPersistantMessage;
                }

                if (Persistant == false) ShowTimer += gameTime.ElapsedGameTime;
                else
                {
                    // While the notice waits, the play state is held at ShowingMessage on every
                    // update, replacing the ShowingPersistantMessage value set above in the same
                    // update.
                    GameProperties.PlayState = Generals.PlayStates.ShowingMessage;
                    // Dismissal returns play to Playing and stops treating the item as persistent,
                    // so the timer and fade logic take over from the next step.
                    if (Generals.KeyPressed(Keys.Back, Buttons.A))
                    {
                        GameProperties.PlayState = Generals.PlayStates.Playing;
                        Persistant = false;
                        MessageList[0].IsPersistant = false;
                    }
                }

                // ShowTimer.Seconds is the whole-second component, so fractions are dropped. For
                // example, with ShowForSeconds 3, fading starts once ShowTimer reaches 2 s, and
                // Alpha then reaches zero after about 20 updates. A notice with a nonzero Offset
                // also accelerates downward.
                if (MessageList[0].ShowForSeconds - ShowTimer.Seconds <= 1 && Persistant == false)
                {
                    Alpha -= 0.05f;
                    if (MessageList[0].Offset != 0)
                    {
                        MessageList[0].Velocity += 3.0f;
                        MessageList[0].Offset += MessageList[0].Velocity;
                    }
                }

                // The head is removed when its time is up, when it has slid below 700, or when it
                // has fully faded, whichever comes first.
                if (ShowTimer.Seconds >= MessageList[0].ShowForSeconds || MessageList[0].Offset > 700 || Alpha <= 0)
                {
                    ShowTimer = TimeSpan.Zero;
                    ShowingMessage = false;
                    MessageColor = Color.White;
                    MessageList.RemoveAt(0);
                    MessageTimer = TimeSpan.Zero;
                    // The next notice starts here immediately only during normal play; otherwise
                    // the start check at the top of Update picks it up on a later update.
                    if (MessageList.Count > 0 && GameProperties.PlayState == Generals.PlayStates.Playing)
                    {
                        ShowingMessage = true;
                        Alpha = 1.0f;
                        Assets.SFX_Message.Play(0.5f * GameProperties.MasterVolume_Sound, 0.0f, 0.0f);
                    }
                }
            }
        }

        /// <summary>
        /// Builds a MessageItem stamped with the current game day and game time, then queues it.
        /// </summary>
        public static void AddMessage(String header, String message, int timeinseconds, Boolean important, Boolean persistant, String category, Generals.WorkerType wType)
        {
            // Only the head's text is compared, so a repeat of a notice further back in the queue
            // is still added.
            if (MessageList.Count > 0 && MessageList[0].Message == message)
            {
                return;
            }

            MessageItem m;

            // Persistent notices begin at offset -720, above the visible area, so Update can slide
            // them down; others begin at 0 and appear in place.
            if (persistant == true)
            {
                m = new MessageItem
                {
                    wType = wType,
                    Velocity = 0,
                    Offset = -720,
                    Day = Game1.MyCallcenter.Day,
                    AddedTime = Game1.MyCallcenter.Game_Time,
                    ShowForSeconds = timeinseconds,
                    Header = header,
                    Category = category,
                    IsPersistant = persistant,
                    Message = message,
                    IsImportant = important
                };
            }
            else
            {
                m = new MessageItem
                {
                    wType = wType,
                    Velocity = 0,
                    Offset = 0,
                    Day = Game1.MyCallcenter.Day,
                    AddedTime = Game1.MyCallcenter.Game_Time,
                    ShowForSeconds = timeinseconds,
                    Header = header,
                    Category = category,
                    IsPersistant = persistant,
                    Message = message,
                    IsImportant = important
                };
            }

            // Non-persistent notices jump to the front of the queue, behind the notice being shown,
            // while persistent ones wait behind everything already queued. Index 0 is always the
            // notice that Update and Draw work on.
            if (persistant == false) MessageList.Insert(ShowingMessage ? 1 : 0, m);
            else MessageList.Add(m);
        }

        /// <summary>
        /// Draws the head notice: an optional worker portrait, a bordered box sized to the text, an
        /// outlined header and the message body. It opens and ends its own SpriteBatch pass, so the
        /// batch must not already be begun.
        /// </summary>
        public static void Draw(SpriteBatch spriteBatch)
        {
            if (ShowingMessage)
            {
                spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

                // The box is sized from the message measured in the category font, while the body
                // text is drawn in Font_13.
                Vector2 MSize = Assets.ShopMenu_Categories_Font.MeasureString(MessageList[0].Message);

                // Worked example: for a 400×30 measurement, MessagePos is (420, 245) and
                // DownerRight is (860, 375), which gives a box 440 wide and 130 high, centred
                // horizontally on x 640.
                Vector2 MessagePos = new Vector2(640 - (int)(MSize.X / 2) - 20,
                    360 - (int)(MSize.Y / 2) - 100);

                Vector2 DownerRight = new Vector2(640 + (int)(MSize.X / 2) + 20,
                    360 + (int)(MSize.Y / 2));

                if (MessageList[0].wType != Generals.WorkerType.None)
                {
                    float offset = 0.0f;
                    // While the notice is fading, the portrait follows Offset freely. Otherwise
                    // its offset is capped at MessagePos.X - 250, which is 170 for the box above,
                    // so the body is drawn at x 20.
                    if (Alpha < 1.0f) offset = MessageList[0].Offset;
                    else
                    {
                        if (MessageList[0].Offset + 250 < MessagePos.X)
                            offset = MessageList[0].Offset;
                        else
                            offset = MessageList[0].Offset -
                                (MessageList[0].Offset + 250 - MessagePos.X);
                    }

                    // If no worker of the requested type exists, the item is switched to
                    // Receptionist for good, so every later draw uses the default look.
                    if ((MessageList[0].wType != Generals.WorkerType.None &&
                        MessageList[0].wType != Generals.WorkerType.Receptionist) &&
                        Generals.CountWorkerType(MessageList[0].wType) == 0)
                    {
                        MessageList[0].wType = Generals.WorkerType.Receptionist;
                    }

                    // Receptionist and any type other than the three office roles below keep these
                    // defaults: a human-resources body frame at upgrade 0 with hair 19 tinted
                    // brown.
                    Generals.WorkerType wt = Generals.WorkerType.OfficeStaff_HumanResources;
                    int Upgrade = 0;
                    int hairindex = 19;
                    Color col = Color.Brown;

                    // For each of the three office roles, the portrait copies the upgrade level
                    // and hair of that type's first worker and draws the hair untinted.
                    if (MessageList[0].wType == Generals.WorkerType.OfficeStaff_HumanResources)
                    {
                        Upgrade = (int)Game1.MyCallcenter.MyWorkers[Generals.GetFirstWorkerID(Generals.WorkerType.OfficeStaff_HumanResources)].WorkerUpgrade;
                        hairindex = Game1.MyCallcenter.MyWorkers[Generals.GetFirstWorkerID(Generals.WorkerType.OfficeStaff_HumanResources)].HairIndex;
                        col = Color.White;
                    }

                    if (MessageList[0].wType == Generals.WorkerType.OfficeStaff_AccountManager)
                    {
                        wt = Generals.WorkerType.OfficeStaff_AccountManager;
                        Upgrade = (int)Game1.MyCallcenter.MyWorkers[Generals.GetFirstWorkerID(Generals.WorkerType.OfficeStaff_AccountManager)].WorkerUpgrade;
                        hairindex = Game1.MyCallcenter.MyWorkers[Generals.GetFirstWorkerID(Generals.WorkerType.OfficeStaff_AccountManager)].HairIndex;
                        col = Color.White;
                    }

                    if (MessageList[0].wType == Generals.WorkerType.OfficeStaff_ProjectManager)
                    {
                        wt = Generals.WorkerType.OfficeStaff_ProjectManager;
                        Upgrade = (int)Game1.MyCallcenter.MyWorkers[Generals.GetFirstWorkerID(Generals.WorkerType.OfficeStaff_ProjectManager)].WorkerUpgrade;
                        hairindex = Game1.MyCallcenter.MyWorkers[Generals.GetFirstWorkerID(Generals.WorkerType.OfficeStaff_ProjectManager)].HairIndex;
                        col = Color.White;
                    }

                    // Each layer is drawn twice at scale 5: first a half-transparent black copy
                    // shifted by 20,20 as a shadow, then the real one. The body's source rectangle
                    // is looked up by the key "type_upgrade".
                    spriteBatch.Draw(
                        Assets.Character_Standing,
                        new Vector2(-150 + offset, 70) + new Vector2(20,20),
                        Assets.Character_Standing_Pos[((int)wt) + "_" + Upgrade],
                        Color.Black * 0.5f * Alpha,
                        0.0f,
                        Vector2.Zero,
                        5f,
                        SpriteEffects.None,
                        0.0f
                        );

                    spriteBatch.Draw(
                        Assets.Character_Hair_Walk[0,hairindex],
                        new Vector2(10 + offset,140) + new Vector2(20,20),
                        null,
                        Color.Black * 0.5f * Alpha,
                        0.0f,
                        Vector2.Zero,
                        5f,
                        SpriteEffects.None,
                        0.0f
                        );

                    spriteBatch.Draw(
                        Assets.Character_Standing,
                        new Vector2(-150 + offset, 70),
                        Assets.Character_Standing_Pos[((int)wt) + "_" + Upgrade],
                        Color.White * Alpha,
                        0.0f,
                        Vector2.Zero,
                        5f,
                        SpriteEffects.None,
                        0.0f
                        );

                    spriteBatch.Draw(
                        Assets.Character_Hair_Walk[0, hairindex],
                        new Vector2(10 + offset, 140),
                        null,
                        col * Alpha,
                        0.0f,
                        Vector2.Zero,
                        5f,
                        SpriteEffects.None,
                        0.0f
                        );
                }

                // Check corners
                if (DownerRight.Y + MessageList[0].Offset < 0)
                {
                    // When the whole box would sit above the screen, Offset jumps to -720 +
                    // DownerRight.Y. With a DownerRight.Y of 375 that is -345, which places the
                    // bottom edge at y 30; because this changes the head's Offset, Update's slide
                    // continues from the new value.
                    MessageList[0].Offset = -720 + DownerRight.Y;
                    MessagePos = new Vector2(640 - (int)(MSize.X / 2) - 20,
                        360 - (int)(MSize.Y / 2) - 100);

                    DownerRight = new Vector2(640 + (int)(MSize.X / 2) + 20,
                        360 + (int)(MSize.Y / 2));
                }

                // Grey blur
                spriteBatch.Draw(
                    Assets.MessageTextures[3],
                    new Rectangle((int)MessagePos.X + 2, (int)MessagePos.Y + 2 + (int)MessageList[0].Offset,
                    (int)MSize.X + 40, 50),
                    Color.White * 0.75f * Alpha
                    );

                // A second translucent panel covers the whole box, so its top 50 pixels are
                // layered twice with the strip drawn above.
                spriteBatch.Draw(
                    Assets.MessageTextures[3],
                    new Rectangle((int)MessagePos.X + 2, (int)MessagePos.Y + 2 + (int)MessageList[0].Offset,
                    (int)MSize.X + 40, (int)MSize.Y + 100),
                    Color.White * 0.75f * Alpha
                    );

                // Draw corners
                spriteBatch.Draw(Assets.MessageTextures[0], MessagePos + new Vector2(0, (int)MessageList[0].Offset), Color.White * Alpha);
                // Top corners use texture 0 and bottom corners texture 1, with one of each pair
                // mirrored by FlipHorizontally.
                spriteBatch.Draw(Assets.MessageTextures[0], new Vector2(DownerRight.X, MessagePos.Y + (int)MessageList[0].Offset), null, Color.White * Alpha, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.FlipHorizontally, 0.0f);
                spriteBatch.Draw(Assets.MessageTextures[1], new Vector2(MessagePos.X, DownerRight.Y + (int)MessageList[0].Offset), null, Color.White * Alpha, 0.0f, Vector2.Zero, 1.0f, SpriteEffects.FlipHorizontally, 0.0f);
                spriteBatch.Draw(Assets.MessageTextures[1], new Vector2(DownerRight.X, DownerRight.Y + (int)MessageList[0].Offset), Color.White * Alpha);

                // Draw Edges
                spriteBatch.Draw(
                    Assets.MessageTextures[2],
                    new Rectangle((int)MessagePos.X + 2, (int)MessagePos.Y + (int)MessageList[0].Offset,
                    (int)MSize.X + 40, 4),
                    Color.White * Alpha
                    );

                // Edges are 4-pixel strips of texture 2, stretched along the top, bottom and both
                // sides of the box.
                spriteBatch.Draw(
                    Assets.MessageTextures[2],
                    new Rectangle((int)MessagePos.X + 2, (int)DownerRight.Y + (int)MessageList[0].Offset,
                    (int)MSize.X + 40, 4),
                    Color.White * Alpha
                    );

                spriteBatch.Draw(
                    Assets.MessageTextures[2],
                    new Rectangle((int)MessagePos.X, (int)MessagePos.Y + 2 + (int)MessageList[0].Offset,
                    4, (int)MSize.Y+100),
                    Color.White * Alpha
                    );

                spriteBatch.Draw(
                    Assets.MessageTextures[2],
                    new Rectangle((int)DownerRight.X, (int)MessagePos.Y + 2 + (int)MessageList[0].Offset,
                    4, (int)MSize.Y+100),
                    Color.White * Alpha
                    );

                // The header is drawn eight times in black, shifted 3 pixels in each direction, to
                // outline it before the yellow copy. Its x uses the message's width rather than
                // the header's, so its left edge sits about 20 pixels inside the box's left
                // border.
                spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, MessageList[0].Header,
                    new Vector2(640 - Assets.ShopMenu_Categories_Font.MeasureString(MessageList[0].Message).X / 2, MessagePos.Y + 15 + (int)MessageList[0].Offset) + new Vector2(-3.0f, -3.0f), Color.Black * Alpha);

                spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, MessageList[0].Header,
                    new Vector2(640 - Assets.ShopMenu_Categories_Font.MeasureString(MessageList[0].Message).X / 2, MessagePos.Y + 15 + (int)MessageList[0].Offset) + new Vector2(-3.0f, 0), Color.Black * Alpha);

                spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, MessageList[0].Header,
                    new Vector2(640 - Assets.ShopMenu_Categories_Font.MeasureString(MessageList[0].Message).X / 2, MessagePos.Y + 15 + (int)MessageList[0].Offset) + new Vector2(-3.0f, 3.0f), Color.Black * Alpha);

                spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, MessageList[0].Header,
                    new Vector2(640 - Assets.ShopMenu_Categories_Font.MeasureString(MessageList[0].Message).X / 2, MessagePos.Y + 15 + (int)MessageList[0].Offset) + new Vector2(0, 3.0f), Color.Black * Alpha);

                spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, MessageList[0].Header,
                    new Vector2(640 - Assets.ShopMenu_Categories_Font.MeasureString(MessageList[0].Message).X / 2, MessagePos.Y + 15 + (int)MessageList[0].Offset) + new Vector2(3.0f, 3.0f), Color.Black * Alpha);

                spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, MessageList[0].Header,
                    new Vector2(640 - Assets.ShopMenu_Categories_Font.MeasureString(MessageList[0].Message).X / 2, MessagePos.Y + 15 + (int)MessageList[0].Offset) + new Vector2(3.0f, 0), Color.Black * Alpha);

                spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, MessageList[0].Header,
                    new Vector2(640 - Assets.ShopMenu_Categories_Font.MeasureString(MessageList[0].Message).X / 2, MessagePos.Y + 15 + (int)MessageList[0].Offset) + new Vector2(3.0f, -3.0f), Color.Black * Alpha);

                spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, MessageList[0].Header,
                    new Vector2(640 - Assets.ShopMenu_Categories_Font.MeasureString(MessageList[0].Message).X / 2, MessagePos.Y + 15  + (int)MessageList[0].Offset) + new Vector2(0, -3.0f), Color.Black * Alpha);

                spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, MessageList[0].Header,
                    new Vector2(640 - Assets.ShopMenu_Categories_Font.MeasureString(MessageList[0].Message).X / 2, MessagePos.Y + 15 + (int)MessageList[0].Offset), Color.Yellow * Alpha);

                // The body is centred on x 640 using its own Font_13 width, 60 pixels below the
                // top of the box.
                spriteBatch.DrawString(Assets.Font_13, MessageList[0].Message,
                       new Vector2(640 - Assets.Font_13.MeasureString(MessageList[0].Message).X / 2, MessagePos.Y + 60 + (int)MessageList[0].Offset), Color.White * Alpha);

                spriteBatch.End();
            }
        }
        #endregion
    }

    /// <summary>
    /// Plain data for one notice. Offset and Velocity hold its slide animation, which Update and
    /// Draw change while it is the head.
    /// </summary>
    public class MessageItem
    {
        public String Header;
        public String Message;
        public String Category;

        public Boolean IsPersistant;
        public Boolean IsImportant;

        /// <summary>
        /// Whole seconds the notice is shown; Update compares it with ShowTimer.Seconds and sets it
        /// to 1 for a persistent notice.
        /// </summary>
        public int ShowForSeconds;

        /// <summary>
        /// Day and AddedTime record the game day and game clock at the moment the notice was added.
        /// </summary>
        public int Day;
        public DateTime AddedTime;

        public float Offset;
        public float Velocity;

        /// <summary>
        /// The worker whose portrait is shown beside the box; None shows no portrait.
        /// </summary>
        public Generals.WorkerType wType;

        public MessageItem()
        {

        }
    }
}
