/*
 * Renders one frame, either for the playing state or for the main menu. The whole frame sits
 * inside a try block whose outer catch calls GameProperties.ResetStuff and closes any sprite batch
 * left open. While playing, the frame is a fixed sequence of SpriteBatch passes: a world pass with
 * the camera matrix for the parallax backdrop, the call center, floor labels and cables, then
 * screen-space passes for the overlay chosen by GameProperties.PlayState, then one long HUD pass,
 * the in-game menu, and finally the mouse cursor on top. Most sections read and write static state
 * in GameProperties, MyCallcenter, Generals and Assets, and several store hit rectangles or
 * prevPlaystate that later frames rely on. Risky sections have their own try blocks, which reset
 * state and queue a recovery message with a distinct error code (D1 to D18), so one failing panel
 * does not stop the rest of the frame.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;


namespace Smooth_Operators
{
      public partial class Game1 : Game
      {
            /// <summary>
            /// Draws the frame after the framework's Update step. All work runs under the
            /// drawProfiler marker. base.Draw is called after the outer try/catch, so it still runs
            /// on frames where an exception was caught and state was reset.
            /// </summary>
            protected override void Draw(GameTime gameTime)
            {
              // Guards the whole frame. An exception thrown between a Begin and its End would
              // otherwise leave the sprite batch open, and the next Begin would then throw every
              // frame. The catch below resets state and tries to end that batch.
              try
             {
                // The ProfileMarker is disposed when this using block ends, including when an
                // exception leaves it. The drawProfiler region is therefore always closed, even on
                // frames that fall into the outer catch.
                using (new ProfileMarker(drawProfiler))
                {
                     // The back buffer is cleared to black while playing and to cornflower blue in
                     // every other game state. This happens before any batch is begun in this
                     // frame.
                     if (GameProperties.GameState == Generals.GameStates.Playing)
                     {
                           GraphicsDevice.Clear(Color.Black);
                     }
                     else
                     {
                           GraphicsDevice.Clear(Color.CornflowerBlue);
                     }

                     // Everything from here down to the End of the cursor batch runs only in the
                     // Playing game state. The menu state is handled separately at the bottom of
                     // the outer using block.
                     if (GameProperties.GameState == Generals.GameStates.Playing)
                     {
                         // Adds this frame's elapsed game time to the shared timer. Once the timer
                         // reaches 30 seconds, the client-name render target is refilled and the
                         // timer is set back to zero instead of being reduced by 30, so any
                         // overshoot is dropped. Example: 29.99 s plus a 16 ms frame gives 30.006
                         // s, which triggers one refill and resets the timer to 0.
                         GameProperties.fillrenderTimer += gameTime.ElapsedGameTime;

                         if (GameProperties.fillrenderTimer.TotalSeconds >= 30.0d)
                         {
                             // The refill runs before this method begins its first batch of the
                             // frame. No batch of this method is open while the render target is
                             // being filled.
                             Assets.FillClientNameRenderTarget(spriteBatch, graphics.GraphicsDevice);
                             GameProperties.fillrenderTimer = TimeSpan.Zero;
                         }

                         #region Call Center background
                         // Opens the world batch with deferred sorting, alpha blending, point
                         // sampling and the camera matrix. This batch stays open through the
                         // backdrop, the call center, the floor labels, the build selector and the
                         // cables, and it is closed inside the drawEfterCC marker.
                         using (new ProfileMarker(drawInnanCC))
                         {
                             spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, camera.CameraMatrix);

                             // Each backdrop layer adds a fraction of the camera position to its
                             // own position. The fractions are: half for the sky, a fifth for
                             // clouds and rear buildings, a twentieth of X only for front
                             // buildings, and none for the ground strip. Example with the camera
                             // at (1000, 400): sky 1 shifts by (500, 200), clouds by (200, 80) and
                             // front buildings by 50 in X.
                             float x, y;
                             x = camera.Position.X / 2;
                             y = camera.Position.Y / 2;
                             // Both sky images are stretched to 6400x3552 with their bottom edge
                             // at 720 + y. With y = 0 the top edge is at -2832. Sky 0 follows the
                             // camera only vertically, while sky 1 also follows it horizontally.
                             // Each image is tinted by its own BackgroundColorFactor entry, which
                             // is how the two factors fade one sky against the other.
                             spriteBatch.Draw(Assets.Background_Sky[0], new Rectangle(-150, 720 + (int)(y) - 3552, 6400, 3552), Color.White * MyCallcenter.BackgroundColorFactor[0]);
                             spriteBatch.Draw(Assets.Background_Sky[1], new Rectangle(-150 + (int)(x), 720 + (int)(y) - 3552, 6400, 3552), Color.White * MyCallcenter.BackgroundColorFactor[1]);

                             x = camera.Position.X / 5;
                             y = camera.Position.Y / 5;
                             // The clouds read three parallel GameProperties collections at the
                             // same index i. CloudPosition supplies the position, CloudIndex picks
                             // the cloud texture, and CloudEffect picks the flip. CloudIndex and
                             // CloudEffect must therefore have at least as many entries as
                             // CloudPosition. Cloud opacity is 1 - BackgroundColorFactor[1]: a
                             // factor of 0.25 gives 75% opacity, and a factor of 1 hides the
                             // clouds.
                             for (int i = 0; i < GameProperties.CloudPosition.Count(); i++)
                             {
                                 spriteBatch.Draw(Assets.Background_Clouds[GameProperties.CloudIndex[i]], (GameProperties.CloudPosition[i]) + (new Vector2(x, y)), null, (Color.White * (1f - MyCallcenter.BackgroundColorFactor[1])), 0, Vector2.Zero, 1, GameProperties.CloudEffect[i], 0);
                             }


                             // The rear building row uses the same one-fifth camera offset as the
                             // clouds. It starts at (-250, 18) before that offset is added.
                             x = camera.Position.X / 5;
                             y = camera.Position.Y / 5;
                             // The first rear set (tiles 0 to 3, tinted by factor 0) is drawn only
                             // while BackgroundColorFactor[1] is below 1. Once factor 1 reaches 1,
                             // only the second set (tiles 4 to 7) remains.
                             if (MyCallcenter.BackgroundColorFactor[1] < 1f)
                             {
                                 // Each tile's X is -250 plus the summed widths of the tiles
                                 // before it, so the tiles sit edge to edge whatever their sizes.
                                 // Changing one texture's width moves every later tile. Example
                                 // with widths 800, 900 and 700: tiles 1, 2 and 3 start at 550,
                                 // 1450 and 2150, each plus x.
                                 spriteBatch.Draw(Assets.Background_Buildings_Rear[0], new Vector2(-250 + x, 18 + y), Color.White * MyCallcenter.BackgroundColorFactor[0]);
                                 spriteBatch.Draw(Assets.Background_Buildings_Rear[1], new Vector2(-250 + x + Assets.Background_Buildings_Rear[0].Width, 18 + y), Color.White * MyCallcenter.BackgroundColorFactor[0]);
                                 spriteBatch.Draw(Assets.Background_Buildings_Rear[2], new Vector2(-250 + x + Assets.Background_Buildings_Rear[0].Width + Assets.Background_Buildings_Rear[1].Width, 18 + y), Color.White * MyCallcenter.BackgroundColorFactor[0]);
                                 spriteBatch.Draw(Assets.Background_Buildings_Rear[3], new Vector2(-250 + x + Assets.Background_Buildings_Rear[0].Width + Assets.Background_Buildings_Rear[1].Width + Assets.Background_Buildings_Rear[2].Width, 18 + y), Color.White * MyCallcenter.BackgroundColorFactor[0]);
                             }
                             // The second rear set covers the same positions as the first but is
                             // tinted with BackgroundColorFactor[1]. The two tile sets are thus
                             // mixed by the same two factors that mix the skies. Its tile
                             // positions are summed from the widths of tiles 4 to 6 rather than
                             // tiles 0 to 2.
                             spriteBatch.Draw(Assets.Background_Buildings_Rear[4], new Vector2(-250 + x, 18 + y), Color.White * MyCallcenter.BackgroundColorFactor[1]);
                             spriteBatch.Draw(Assets.Background_Buildings_Rear[5], new Vector2(-250 + x + Assets.Background_Buildings_Rear[4].Width, 18 + y), Color.White * MyCallcenter.BackgroundColorFactor[1]);
                             spriteBatch.Draw(Assets.Background_Buildings_Rear[6], new Vector2(-250 + x + Assets.Background_Buildings_Rear[4].Width + Assets.Background_Buildings_Rear[5].Width, 18 + y), Color.White * MyCallcenter.BackgroundColorFactor[1]);
                             spriteBatch.Draw(Assets.Background_Buildings_Rear[7], new Vector2(-250 + x + Assets.Background_Buildings_Rear[4].Width + Assets.Background_Buildings_Rear[5].Width + Assets.Background_Buildings_Rear[6].Width, 18 + y), Color.White * MyCallcenter.BackgroundColorFactor[1]);

                             // Front buildings move by x * 0.25, which is a twentieth of the
                             // camera X, and stay at a fixed Y of 18. They do not follow the
                             // camera vertically. As with the rear row, tiles 0 to 3 use factor 0
                             // and tiles 4 to 7 use factor 1, each chained by the widths of its
                             // own set.
                             spriteBatch.Draw(Assets.Background_Buildings_Front[0], new Vector2(-250 + x * 0.25f, 18), Color.White * MyCallcenter.BackgroundColorFactor[0]);
                             spriteBatch.Draw(Assets.Background_Buildings_Front[1], new Vector2(-250 + Assets.Background_Buildings_Front[0].Width + x * 0.25f, 18), Color.White * MyCallcenter.BackgroundColorFactor[0]);
                             spriteBatch.Draw(Assets.Background_Buildings_Front[2], new Vector2(-250 + Assets.Background_Buildings_Front[0].Width + Assets.Background_Buildings_Front[1].Width + x * 0.25f, 18), Color.White * MyCallcenter.BackgroundColorFactor[0]);
                             spriteBatch.Draw(Assets.Background_Buildings_Front[3], new Vector2(-250 + Assets.Background_Buildings_Front[0].Width + Assets.Background_Buildings_Front[1].Width + Assets.Background_Buildings_Front[2].Width + x * 0.25f, 18), Color.White * MyCallcenter.BackgroundColorFactor[0]);
                             spriteBatch.Draw(Assets.Background_Buildings_Front[4], new Vector2(-250 + x * 0.25f, 18), Color.White * MyCallcenter.BackgroundColorFactor[1]);
                             spriteBatch.Draw(Assets.Background_Buildings_Front[5], new Vector2(-250 + Assets.Background_Buildings_Front[4].Width + x * 0.25f, 18), Color.White * MyCallcenter.BackgroundColorFactor[1]);
                             spriteBatch.Draw(Assets.Background_Buildings_Front[6], new Vector2(-250 + Assets.Background_Buildings_Front[4].Width + Assets.Background_Buildings_Front[5].Width + x * 0.25f, 18), Color.White * MyCallcenter.BackgroundColorFactor[1]);
                             spriteBatch.Draw(Assets.Background_Buildings_Front[7], new Vector2(-250 + Assets.Background_Buildings_Front[4].Width + Assets.Background_Buildings_Front[5].Width + Assets.Background_Buildings_Front[6].Width + x * 0.25f, 18), Color.White * MyCallcenter.BackgroundColorFactor[1]);


                             // The ground strip at Y 558 has no camera offset and no tint. Tiles
                             // 1, 2 and 3 are pulled left by 1, 2 and 4 pixels, so each overlaps
                             // the tile before it instead of starting exactly where that tile
                             // ends.
                             spriteBatch.Draw(Assets.Background_Misc[0], new Vector2(-250, 558), Color.White);
                             spriteBatch.Draw(Assets.Background_Misc[1], new Vector2(-250 + Assets.Background_Misc[0].Width - 1, 558), Color.White);
                             spriteBatch.Draw(Assets.Background_Misc[2], new Vector2(-250 + Assets.Background_Misc[0].Width + Assets.Background_Misc[1].Width - 2, 558), Color.White);
                             spriteBatch.Draw(Assets.Background_Misc[3], new Vector2(-250 + Assets.Background_Misc[0].Width + Assets.Background_Misc[1].Width + Assets.Background_Misc[2].Width - 4, 558), Color.White);
                         }
                         #endregion

                         #region Call Center interior
                         // The call center and its particles draw into the open world batch. If
                         // either throws, state is reset and error D1 is queued. The world batch
                         // stays open after the catch, so the floor labels and cables below are
                         // still drawn.
                         using (new ProfileMarker(ccDrawProfiler))
                         {
                             try
                             {
                                // Deferred sorting draws sprites in call order, so particles drawn
                                // after the call center appear on top of it. MyCallcenter.Draw
                                // also receives the camera matrix.
                                MyCallcenter.Draw(spriteBatch, camera.CameraMatrix);
                               ParticleManager.Draw(spriteBatch);
                             }
                             catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D1", 2, false, true, "Error", Generals.WorkerType.None); }
                         }
                         #endregion

                         #region floor
                         // Labels for floors 1 to 40 are drawn every frame. X is camera.Position.X
                         // + 40, so the labels move sideways with the camera. Y comes from
                         // Generals.GetPositionFromFloor. The floor equal to MyCallcenter.MaxFloor
                         // also gets the max-floor marker at the camera's X; no marker appears
                         // when MaxFloor lies outside 1 to 40.
                         for (int i = 1; i < 41; i++)
                         {
                             spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, "Floor " + i, new Vector2(camera.Position.X + 40, Generals.GetPositionFromFloor(i)), Color.Gray);

                             if (i == MyCallcenter.MaxFloor)
                             {
                                 spriteBatch.Draw(Assets.Misc_MaxFloor, new Vector2(camera.Position.X, Generals.GetPositionFromFloor(i)), Color.White);
                             }
                         }
                         #endregion

                         #region BuildScreen
                         // The build selector is drawn only while the shop menu is showing. It
                         // draws into the open world batch and receives the camera matrix and game
                         // time. A failure is reported as D2.
                         if (GameProperties.PlayState == Generals.PlayStates.ShowingShopMenu)
                         {
                             try
                             {
                                 ShopMenu.DrawSelector(spriteBatch, camera.CameraMatrix, gameTime);
                             }
                             catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D2", 2, false, true, "Error", Generals.WorkerType.None); }
                         }

                         // While a shop item is being placed, a 35x35 white block is drawn at
                         // GameProperties.CursorPosition. Because it is inside the camera batch,
                         // that position is treated as world coordinates rather than as a raw
                         // screen position.
                         if (GameProperties.PlayState == Generals.PlayStates.ShowingShopMenu && ShopMenu.ShopState == Generals.ShopStates.Placing)
                         {
                             spriteBatch.Draw(Assets.WhiteBlock, new Rectangle((int)(GameProperties.CursorPosition.X), (int)(GameProperties.CursorPosition.Y), 35, 35), null, Color.White);
                         }
                         #endregion

                         #region Cables
                         // Draws five pairs of cable sprites spaced 1500 units apart, starting at
                         // X 200 and 260 (Y 568 and 556), with no parallax. Example: i = 2 places
                         // them at 3200 and 3260.
                         for (int i = 0; i < 5; i++)
                         {
                             spriteBatch.Draw(Assets.Background_Misc[4], new Vector2(i * 1500 + 200, 568), Color.White);
                             spriteBatch.Draw(Assets.Background_Misc[5], new Vector2(i * 1500 + 260, 556), Color.White);
                         }
                         #endregion

                         // End submits every deferred sprite queued in the world batch. Placing it
                         // inside the drawEfterCC marker puts that submission cost in that marker.
                         using (new ProfileMarker(drawEfterCC))
                         {
                             spriteBatch.End();
                         }

                         #region Shop Menu Items
                         // ShopMenu.Draw is called while no batch of this method is open, and it
                         // receives the camera matrix. A failure is reported as D3.
                         if (GameProperties.PlayState == Generals.PlayStates.ShowingShopMenu)
                         {
                             try
                             {
                                 ShopMenu.Draw(spriteBatch, camera.CameraMatrix);
                             }
                             catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D3", 2, false, true, "Error", Generals.WorkerType.None); }
                         }
                         #endregion

                         #region Select Employee filter
                         // Draws the employee filter screen in its own default screen-space batch.
                         // The left column lists clients and the right column lists worker types.
                         // Each row shows a green marker when its index is in the matching filter
                         // list and a tomato marker otherwise.
                         if (GameProperties.PlayState == Generals.PlayStates.MyEmployeeFilter)
                         {
                             spriteBatch.Begin();
                             spriteBatch.Draw(Assets.Filter_Background, Vector2.Zero, Color.White);

                             // Client rows run from 0 to Generals.GetTopClientIndex() - 1. Rows
                             // are 40 px apart starting at Y 160, with the text 10 px lower.
                             // Example: row 3 puts its button at Y 280 and its text at Y 290.
                             // MyClients must hold at least that many entries.
                             for (int i = 0; i < Generals.GetTopClientIndex(); i++)
                             {
                                 int rowY = 160 + (i) * 40;

                                 // A hovered row is drawn highlighted first. The filter check
                                 // below then draws the same row again on top, so the filter
                                 // branch decides the texture and text color that remain visible.
                                 if (i == GameProperties.MenuTmpIndex)
                                 {
                                     spriteBatch.Draw(Assets.inGameMenuTextures[2], new Rectangle(320, rowY, 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), Color.White);
                                     spriteBatch.DrawString(Assets.Font_12, MyCallcenter.MyClients[i].ClientName, new Vector2(350, 170 + (i) * 40), Color.Black);
                                 }

                                 // FindAll(...).Count() > 0 is true when i appears in
                                 // MyEmp_Filter_Clients at least once; duplicates count the same
                                 // as a single entry. The marker is a 15 px wide bar at X 570,
                                 // starting 5 px below the row top, with a height of 0.8 times the
                                 // texture height minus 20.
                                 if (GameProperties.MyEmp_Filter_Clients.FindAll((x) => x == i).Count() > 0)
                                 {
                                     spriteBatch.Draw(Assets.inGameMenuTextures[2], new Rectangle(320, rowY, 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), Color.White);
                                     spriteBatch.DrawString(Assets.Font_12, MyCallcenter.MyClients[i].ClientName, new Vector2(350, 170 + (i) * 40), Color.Black);
                                     spriteBatch.Draw(Assets.Pixel, new Rectangle(570, rowY + 5, 15, (int)(Assets.inGameMenuTextures[1].Height * 0.8f - 20)), Color.LightGreen);
                                 }
                                 else
                                 {
                                     spriteBatch.Draw(Assets.inGameMenuTextures[1], new Rectangle(320, rowY, 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), Color.White);
                                     spriteBatch.DrawString(Assets.Font_12, MyCallcenter.MyClients[i].ClientName, new Vector2(350, 170 + (i) * 40), Color.Yellow);
                                     spriteBatch.Draw(Assets.Pixel, new Rectangle(570, rowY + 5, 15, (int)(Assets.inGameMenuTextures[1].Height * 0.8f - 20)), Color.Tomato);
                                 }
                             }

                             // row counts only the worker-type names actually drawn. It is kept
                             // separate from the scan index i.
                             int row = 0;

                             // It scans every worker-type slot of WorkerTypeString.
                             for (int i = 0; i < Generals.WorkerTypeString.Length; i++)
                             {
                                 // Empty names are skipped without using up a row, so visible
                                 // entries pack together. However, i (not row) is compared with
                                 // MenuTmpIndex and MyEmp_Filer_WorkerType. Example: names ["",
                                 // "A", "B"] put A (i = 1) on row 0 at Y 160 and B (i = 2) on row
                                 // 1 at Y 200.
                                 if (Generals.WorkerTypeString[i] != string.Empty)
                                 {
                                     int rowY = 160 + (row) * 40;

                                     // This column compares i with the same MenuTmpIndex as the
                                     // client column. One index value can therefore highlight a
                                     // row in both columns at once.
                                     if (i == GameProperties.MenuTmpIndex)
                                     {
                                         spriteBatch.Draw(Assets.inGameMenuTextures[2], new Rectangle(650, rowY, 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), Color.White);
                                         spriteBatch.DrawString(Assets.Font_12, Generals.WorkerTypeString[i], new Vector2(680, 170 + (row) * 40), Color.Black);
                                     }

                                     // Uses the same membership test as the client column, but
                                     // against MyEmp_Filer_WorkerType, with the marker at X 900.
                                     // As on the left, this second draw decides the final look of
                                     // the row.
                                     if (GameProperties.MyEmp_Filer_WorkerType.FindAll((x) => x == i).Count() > 0)
                                     {
                                         spriteBatch.Draw(Assets.inGameMenuTextures[2], new Rectangle(650, rowY, 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), Color.White);
                                         spriteBatch.DrawString(Assets.Font_12, Generals.WorkerTypeString[i], new Vector2(680, 170 + (row) * 40), Color.Black);
                                         spriteBatch.Draw(Assets.Pixel, new Rectangle(900, rowY + 5, 15, (int)(Assets.inGameMenuTextures[1].Height * 0.8f - 20)), Color.LightGreen);
                                     }
                                     else
                                     {
                                         spriteBatch.Draw(Assets.inGameMenuTextures[1], new Rectangle(650, rowY, 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), Color.White);
                                         spriteBatch.DrawString(Assets.Font_12, Generals.WorkerTypeString[i], new Vector2(680, 170 + (row) * 40), Color.Yellow);
                                         spriteBatch.Draw(Assets.Pixel, new Rectangle(900, rowY + 5, 15, (int)(Assets.inGameMenuTextures[1].Height * 0.8f - 20)), Color.Tomato);
                                     }

                                     row++;
                                 }
                             }

                             spriteBatch.End();
                         }
                         #endregion

                         #region HR Report
                         // The HR report shows six visible rows of MyCallcenter.MyAbsences,
                         // starting at MenuScrollOffset. Rows past the end of the list are left
                         // blank.
                         if (GameProperties.PlayState == Generals.PlayStates.HRReport)
                         {
                             spriteBatch.Begin();
                             spriteBatch.Draw(Assets.MyWorkers_Background[1], Vector2.Zero, Color.White);

                             for (int i = 0; i < 6; i++)
                             {
                                 // listIndex maps the on-screen row to a list entry. Example: with
                                 // an offset of 4, row 2 shows absence 6 with its button at Y 220
                                 // + 108 = 328.
                                 int listIndex = i + GameProperties.MenuScrollOffset;

                                 if (MyCallcenter.MyAbsences.Count > listIndex)
                                 {
                                     var absence = MyCallcenter.MyAbsences[listIndex];
                                     // Selection compares MenuTmpIndex and MenuSelectIndex with
                                     // the on-screen row i, not with listIndex. Both values are
                                     // therefore row positions within the six visible rows.
                                     bool selected = GameProperties.MenuTmpIndex == i || GameProperties.MenuSelectIndex == i;
                                     Color textColor = Color.Yellow;

                                     if (selected)
                                     {
                                         spriteBatch.Draw(Assets.MyWorkers_Buttons[3], new Vector2(215, 220 + i * 54), Color.White);
                                         textColor = Color.Black;
                                     }
                                     else
                                     {
                                         spriteBatch.Draw(Assets.MyWorkers_Buttons[2], new Vector2(215, 220 + i * 54), Color.White);
                                     }

                                     // WorkerType() returns an int. It is used directly as an
                                     // index into WorkerTypeString and is cast to the WorkerType
                                     // enum just below.
                                     spriteBatch.DrawString(Assets.Font_13, Generals.WorkerTypeString[absence.WorkerType()], new Vector2(230, 225 + i * 54), textColor);

                                     Generals.WorkerType absentType = (Generals.WorkerType)absence.WorkerType();

                                     // The client column is filled only for the four operational
                                     // agent types. For them, absence.Client() is used as an index
                                     // into MyClients.
                                     if (absentType == Generals.WorkerType.OperationalStaff_BackofficeAgent ||
                                         absentType == Generals.WorkerType.OperationalStaff_CallCenterAgent ||
                                         absentType == Generals.WorkerType.OperationalStaff_TelemarketingAgent ||
                                         absentType == Generals.WorkerType.OperationalStaff_SecondLine)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, MyCallcenter.MyClients[absence.Client()].ClientName, new Vector2(350, 225 + i * 54), textColor);
                                     }

                                     // absence.WorkerID indexes MyWorkers directly. Every worker
                                     // referenced by an absence must still sit at that index in
                                     // the list.
                                     spriteBatch.DrawString(Assets.Font_13, MyCallcenter.MyWorkers[absence.WorkerID].Name, new Vector2(580, 225 + i * 54), textColor);

                                     // daysAgo is the game day minus the day of the absence. A
                                     // value of 0 prints Today, 1 prints Yesterday, and any other
                                     // value prints the number. Example: Day 12 and an absence on
                                     // day 9 give 3.
                                     int daysAgo = MyCallcenter.Day - absence.Day;

                                     if (daysAgo == 0)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Today", new Vector2(745, 225 + i * 54), textColor);
                                     }
                                     else if (daysAgo == 1)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Yesterday", new Vector2(745, 225 + i * 54), textColor);
                                     }
                                     else
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, daysAgo.ToString(), new Vector2(745, 225 + i * 54), textColor);
                                     }

                                     // The absence reason enum is cast to int to index
                                     // AbsenceStrings. The enum order and the string table must
                                     // stay aligned.
                                     spriteBatch.DrawString(Assets.Font_13, Generals.AbsenceStrings[(int)absence.AbsenceReason], new Vector2(900, 225 + i * 54), textColor);

                                     // The second line of each row uses light gray, or gray on a
                                     // selected row, so it reads dimmer than the first line.
                                     textColor = Color.LightGray;

                                     if (selected)
                                     {
                                         textColor = Color.Gray;
                                     }

                                     // Fired, Quit and Sick each look up the worker's QuitReason
                                     // in their own table, so QuitReason must be a valid index
                                     // into whichever table applies. Vacation prints fixed text.
                                     // Any other reason leaves the second line empty.
                                     switch (absence.AbsenceReason)
                                     {
                                         case Generals.AbsenceStates.Fired:
                                             spriteBatch.DrawString(Assets.Font_12, Generals.FiredReasons[MyCallcenter.MyWorkers[absence.WorkerID].QuitReason], new Vector2(230, 246 + i * 54), textColor);
                                             break;

                                         case Generals.AbsenceStates.Quit:
                                             spriteBatch.DrawString(Assets.Font_12, Generals.QuittingReasons[MyCallcenter.MyWorkers[absence.WorkerID].QuitReason], new Vector2(230, 246 + i * 54), textColor);
                                             break;

                                         case Generals.AbsenceStates.Sick:
                                             spriteBatch.DrawString(Assets.Font_12, Generals.SickReasons[MyCallcenter.MyWorkers[absence.WorkerID].QuitReason], new Vector2(230, 246 + i * 54), textColor);
                                             break;

                                         case Generals.AbsenceStates.Vacation:
                                             spriteBatch.DrawString(Assets.Font_12, "Paid Vacation.", new Vector2(230, 246 + i * 54), textColor);
                                             break;
                                     }
                                 }
                             }

                             spriteBatch.End();
                         }
                         #endregion

                         #region Vacation Requests
                         // The vacation request list uses the same layout, scrolling and
                         // row-relative selection as the HR report, but reads
                         // MyCallcenter.MyVacationRequests. Rows beyond the end of the list stay
                         // empty.
                         if (GameProperties.PlayState == Generals.PlayStates.MyRequests)
                         {
                             spriteBatch.Begin();
                             spriteBatch.Draw(Assets.MyRequests_Background, Vector2.Zero, Color.White);

                             for (int i = 0; i < 6; i++)
                             {
                                 int listIndex = i + GameProperties.MenuScrollOffset;

                                 if (MyCallcenter.MyVacationRequests.Count > listIndex)
                                 {
                                     var request = MyCallcenter.MyVacationRequests[listIndex];
                                     bool selected = GameProperties.MenuTmpIndex == i || GameProperties.MenuSelectIndex == i;
                                     Color textColor = Color.Yellow;

                                     if (selected)
                                     {
                                         spriteBatch.Draw(Assets.MyWorkers_Buttons[3], new Vector2(215, 220 + i * 54), Color.White);
                                         textColor = Color.Black;
                                     }
                                     else
                                     {
                                         spriteBatch.Draw(Assets.MyWorkers_Buttons[2], new Vector2(215, 220 + i * 54), Color.White);
                                     }

                                     // Here the worker type comes from the worker record, not from
                                     // the request, and is cast to int to index WorkerTypeString.
                                     spriteBatch.DrawString(Assets.Font_13, Generals.WorkerTypeString[(int)MyCallcenter.MyWorkers[request.WorkerID].WorkerType], new Vector2(230, 225 + i * 54), textColor);

                                     Generals.WorkerType requestType = MyCallcenter.MyWorkers[request.WorkerID].WorkerType;

                                     if (requestType == Generals.WorkerType.OperationalStaff_BackofficeAgent ||
                                         requestType == Generals.WorkerType.OperationalStaff_CallCenterAgent ||
                                         requestType == Generals.WorkerType.OperationalStaff_TelemarketingAgent ||
                                         requestType == Generals.WorkerType.OperationalStaff_SecondLine)
                                     {
                                         // The client shown is the one the worker's ClientID()
                                         // points to. It is shown only for the same four agent
                                         // types as in the HR report.
                                         spriteBatch.DrawString(Assets.Font_13, MyCallcenter.MyClients[MyCallcenter.MyWorkers[request.WorkerID].ClientID()].ClientName, new Vector2(350, 225 + i * 54), textColor);
                                     }

                                     spriteBatch.DrawString(Assets.Font_13, MyCallcenter.MyWorkers[request.WorkerID].Name, new Vector2(580, 225 + i * 54), textColor);

                                     // Age of the request in game days, computed as Day -
                                     // RequestDay, with the same Today and Yesterday wording. This
                                     // column sits at X 755, while the HR report uses 745.
                                     int daysAgo = MyCallcenter.Day - request.RequestDay;

                                     if (daysAgo == 0)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Today", new Vector2(755, 225 + i * 54), textColor);
                                     }
                                     else if (daysAgo == 1)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Yesterday", new Vector2(755, 225 + i * 54), textColor);
                                     }
                                     else
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, daysAgo.ToString(), new Vector2(755, 225 + i * 54), textColor);
                                     }

                                     // request.Length is an index into StringNumbers, so it must
                                     // lie within that table. Example: a Length of 3 prints
                                     // StringNumbers[3] followed by " days".
                                     spriteBatch.DrawString(Assets.Font_13, Generals.StringNumbers[request.Length] + " days", new Vector2(935, 225 + i * 54), textColor);

                                     textColor = Color.LightGray;

                                     if (selected)
                                     {
                                         textColor = Color.Gray;
                                     }

                                     // RequestReason indexes VacationReasons. It is printed on the
                                     // dimmer second line.
                                     spriteBatch.DrawString(Assets.Font_12, Generals.VacationReasons[request.RequestReason], new Vector2(230, 246 + i * 54), textColor);
                                 }
                             }

                             spriteBatch.End();
                         }
                         #endregion

                         #region Select Employee
                         // The employee list itself is drawn by Generals.DrawMyEmployees inside a
                         // default screen-space batch. Its buttons and hint text are added later
                         // in the HUD batch.
                         if (GameProperties.PlayState == Generals.PlayStates.MyEmployees)
                         {
                             spriteBatch.Begin();
                             Generals.DrawMyEmployees(spriteBatch);
                             spriteBatch.End();
                         }
                         #endregion

                         #region Save Call Center
                         // The saving image is centered on 640 by 360, the middle of the 1280x720
                         // area that the fade rectangle also covers.
                         if (GameProperties.PlayState == Generals.PlayStates.SaveMyCallcenter)
                         {
                             spriteBatch.Begin();

                             spriteBatch.Draw(Assets.Saving, new Vector2(640 - Assets.Saving.Width / 2, 360 - Assets.Saving.Height / 2), Color.White);

                             spriteBatch.End();
                         }
                         #endregion

                         #region Tutorial
                         // Draws the tutorial page Tutorial[Tutorial_Active] at (50, 0), plus a
                         // character figure scaled 5x. The figure is drawn twice: first in black
                         // at 50% opacity shifted by (20, 20) as a shadow, then in color on top.
                         // Both copies slide horizontally with Hud_Sub_Offset.
                         if (GameProperties.PlayState == Generals.PlayStates.Tutorial)
                         {
                             spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null);

                             spriteBatch.Draw(Assets.Tutorial[GameProperties.Tutorial_Active], new Vector2(50, 0), Color.White);
                             // The body uses a source rectangle from Character_Standing_Pos under
                             // a fixed key. The hair texture at [0, 19] is drawn whole. The hair
                             // is placed 160 px right of and 70 px below the body's origin.
                             spriteBatch.Draw(Assets.Character_Standing, new Vector2(-150 + GameProperties.Hud_Sub_Offset, 70) + new Vector2(20, 20), Assets.Character_Standing_Pos["32_0"], Color.Black * 0.5f, 0f, Vector2.Zero, 5f, SpriteEffects.None, 0f);
                             spriteBatch.Draw(Assets.Character_Hair_Walk[0, 19], new Vector2(10 + GameProperties.Hud_Sub_Offset, 140) + new Vector2(20, 20), null, Color.Black * 0.5f, 0f, Vector2.Zero, 5f, SpriteEffects.None, 0f);

                             spriteBatch.Draw(Assets.Character_Standing, new Vector2(-150 + GameProperties.Hud_Sub_Offset, 70), Assets.Character_Standing_Pos["32_0"], Color.White, 0f, Vector2.Zero, 5f, SpriteEffects.None, 0f);
                             // The color copy of the hair is tinted brown. The shadow copy above
                             // is tinted black at half opacity.
                             spriteBatch.Draw(Assets.Character_Hair_Walk[0, 19], new Vector2(10 + GameProperties.Hud_Sub_Offset, 140) + Vector2.Zero, null, Color.Brown, 0f, Vector2.Zero, 5f, SpriteEffects.None, 0f);

                             spriteBatch.End();
                         }
                         #endregion

                         #region Game Finished
                         // The finished image is centered on the screen in its own default batch.
                         // Its Continue button is added in the HUD batch.
                         if (GameProperties.PlayState == Generals.PlayStates.Finished)
                         {
                             spriteBatch.Begin();

                             spriteBatch.Draw(Assets.Finished, new Vector2(640 - Assets.Finished.Width / 2, 360 - Assets.Finished.Height / 2), Color.White);

                             spriteBatch.End();
                         }
                         #endregion

                         #region Daily Reports
                         // Generals.DrawReport draws the daily report in a screen-space batch with
                         // point sampling and no camera matrix.
                         if (GameProperties.PlayState == Generals.PlayStates.DailyReports)
                         {
                             spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null);

                             Generals.DrawReport(spriteBatch);

                             spriteBatch.End();
                         }
                         #endregion




                         #region Show Objectives
                         // Objectives.Draw receives the whole camera object, and no batch is
                         // opened here. A failure is reported as D4.
                         if (GameProperties.PlayState == Generals.PlayStates.ShowingObjectives)
                         {
                             try { Objectives.Draw(spriteBatch, camera); }
                             catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D4", 2, false, true, "Error", Generals.WorkerType.None); }
                         }
                         #endregion

                         #region Upgrade Screens
                         // The five upgrade screens share one screen-space batch. End comes after
                         // the try/catch, so the batch is closed even when a screen throws (D5).
                         if (GameProperties.PlayState == Generals.PlayStates.UpgradeBuilding ||
                             GameProperties.PlayState == Generals.PlayStates.UpgradeElevator ||
                             GameProperties.PlayState == Generals.PlayStates.UpgradeFlowtube ||
                             GameProperties.PlayState == Generals.PlayStates.UpgradeTeleport ||
                             GameProperties.PlayState == Generals.PlayStates.UpgradeWorker)
                         {
                             spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null);

                             try
                             {
                                 if (GameProperties.PlayState == Generals.PlayStates.UpgradeWorker)
                                 {
                                     // Edu_Index is WorkerUpgrade + 1, which is the next class.
                                     // Example: WorkerUpgrade 0 reads column 1 of EducationNames,
                                     // EducationInfos and EducationPrice for the current Edu_ID.
                                     // Edu_ID is not set here; it holds whatever the worker
                                     // properties page last wrote.
                                     spriteBatch.Draw(Assets.Upgrade_Backgrounds[0], new Vector2(640 - Assets.Upgrade_Backgrounds[1].Width / 2, 360 - Assets.Upgrade_Backgrounds[1].Height / 2), Color.White);

                                     int Edu_Index = 0 + (int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerUpgrade + 1;
                                     // The full text is drawn in white, then only the labels are
                                     // drawn in yellow at the same position. The yellow glyphs
                                     // cover the matching white ones, leaving labels yellow and
                                     // values white. Both strings must share the same label text
                                     // and line breaks for this to line up.
                                     spriteBatch.DrawString(Assets.Font_13, "Attendant: " +
                                             MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name + "\nClass: "
                                             + Generals.EducationNames[GameProperties.Edu_ID, Edu_Index] + "\nPurpose: "
                                             + Generals.EducationInfos[GameProperties.Edu_ID, Edu_Index], new Vector2(430, 290), Color.White);

                                     spriteBatch.DrawString(Assets.Font_13, "Attendant:\nClass:\nPurpose:", new Vector2(430, 290), Color.Yellow);

                                     Color priceColor = Color.LightGreen;

                                     // The price turns red whenever cash is below it. Equal cash
                                     // keeps it light green.
                                     if (MyCallcenter.Game_Cash < Generals.EducationPrice[GameProperties.Edu_ID, Edu_Index]) //Insufficient Funds
                                     {
                                         priceColor = Color.Red;
                                     }

                                     spriteBatch.DrawString(Assets.Font_14, "Price: $" + Generals.EducationPrice[GameProperties.Edu_ID, Edu_Index], new Vector2(430, 490), priceColor);
                                 }
                                 else if (GameProperties.PlayState == Generals.PlayStates.UpgradeBuilding)
                                 {
                                     // The building upgrade text depends on the building type. The
                                     // current and next levels are taken from buildingLevel.
                                     spriteBatch.Draw(Assets.Upgrade_Backgrounds[1], new Vector2(640 - Assets.Upgrade_Backgrounds[0].Width / 2, 360 - Assets.Upgrade_Backgrounds[0].Height / 2), Color.White);

                                     // buildingLevel is the one-based current level. Upgrade 0 reads "Level
                                     // 1 to Level 2", and its price is UpgradeCost_Building[0].
                                     int buildingLevel = (int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingUpgrade + 1;

                                     if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Cafe)
                                     {
                                         // This overlay is reversed. The full text, including the
                                         // benefit lines, is drawn in yellow, then the same text
                                         // without those lines is drawn in white on top. The
                                         // description ends up white and only the trailing "+"
                                         // lines stay yellow. The two strings must match character
                                         // for character up to the cut.
                                         spriteBatch.DrawString(Assets.Font_13, "Upgrading from Level " + buildingLevel + " to Level " + (buildingLevel + 1) + " \nallowes more employees to visit \nthe food courts at the same time."
                                             + "\n\n+More visitors\n+Mood", new Vector2(430, 280), Color.Yellow);

                                         spriteBatch.DrawString(Assets.Font_13, "Upgrading from Level " + buildingLevel + " to Level " + (buildingLevel + 1) + " \nallowes more employees to visit \nthe food courts at the same time.", new Vector2(430, 280), Color.White);
                                     }
                                     else if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Sanitary)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Upgrading from Level " + buildingLevel + " to Level " + (buildingLevel + 1) + " \nallowes more employees to visit \nsanitary facilities at the same time."
                                            + "\n\n+More visitors\n+Mood", new Vector2(430, 280), Color.Yellow);

                                         spriteBatch.DrawString(Assets.Font_13, "Upgrading from Level " + buildingLevel + " to Level " + (buildingLevel + 1) + " \nallowes more employees to visit \nsanitary facilities at the same time.", new Vector2(430, 280), Color.White);
                                     }
                                     else if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Recreation)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Upgrading from Level " + buildingLevel + " to Level " + (buildingLevel + 1) + " \nincreases the employees mood \ndrastically."
                                            + "\n\n+Mood\n+More visitors", new Vector2(430, 280), Color.Yellow);

                                         spriteBatch.DrawString(Assets.Font_13, "Upgrading from Level " + buildingLevel + " to Level " + (buildingLevel + 1) + " \nincreases the employees mood \ndrastically.", new Vector2(430, 280), Color.White);
                                     }
                                     else
                                     {
                                         // Every building type other than cafe, sanitary and
                                         // recreation uses this text. The same yellow-then-white
                                         // overlay leaves the "+" lines yellow.
                                         spriteBatch.DrawString(Assets.Font_13, "Upgrading from Level " + buildingLevel + " to Level " + (buildingLevel + 1) + " \nfreshens up the interior design,\naswell as upgrading the workstation \nhardware."
                                             + "\n+Efficiency \n+Increased revenue", new Vector2(430, 280), Color.Yellow);

                                         spriteBatch.DrawString(Assets.Font_13, "Upgrading from Level " + buildingLevel + " to Level " + (buildingLevel + 1) + " \nfreshens up the interior design,\naswell as upgrading the workstation \nhardware.\n", new Vector2(430, 280), Color.White);
                                     }



                                     Color priceColor = Color.LightGreen;

                                     if (MyCallcenter.Game_Cash < Generals.UpgradeCost_Building[buildingLevel - 1]) //Insufficient Funds
                                     {
                                         priceColor = Color.Red;
                                     }

                                     spriteBatch.DrawString(Assets.Font_14, "Price: $" + Generals.UpgradeCost_Building[buildingLevel - 1], new Vector2(430, 430), priceColor);
                                 }
                                 else if (GameProperties.PlayState == Generals.PlayStates.UpgradeElevator)
                                 {
                                     // Upgrades is used directly as the zero-based index into
                                     // UpgradeCost_Elevator. Example: upgrade 2 shows
                                     // UpgradeCost_Elevator[2].
                                     int elevatorUpgrade = (int)MyCallcenter.MyElevators[GameProperties.Show_Index[0]].Upgrades;

                                     spriteBatch.Draw(Assets.Upgrade_Backgrounds[2], new Vector2(640 - Assets.Upgrade_Backgrounds[0].Width / 2, 360 - Assets.Upgrade_Backgrounds[0].Height / 2), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Upgrading the elevator adds \nanother car to the elevator shaft. \nThe max numer of passengers \nincreases, aswell as the speed of \nthe elevator cars.", new Vector2(430, 280), Color.White);

                                     Color priceColor = Color.LightGreen;

                                     if (MyCallcenter.Game_Cash < Generals.UpgradeCost_Elevator[elevatorUpgrade]) //Insufficient Funds
                                     {
                                         priceColor = Color.Red;
                                     }

                                     spriteBatch.DrawString(Assets.Font_14, "Price: $" + Generals.UpgradeCost_Elevator[elevatorUpgrade], new Vector2(430, 430), priceColor);
                                 }
                                 else if (GameProperties.PlayState == Generals.PlayStates.UpgradeFlowtube)
                                 {
                                     spriteBatch.Draw(Assets.Upgrade_Backgrounds[3], new Vector2(640 - Assets.Upgrade_Backgrounds[0].Width / 2, 360 - Assets.Upgrade_Backgrounds[0].Height / 2), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Upgrading your FlowTube increases \nthe speed of it's passengers.", new Vector2(430, 280), Color.White);

                                     // The flow tube's Upgrade value indexes UpgradeCost_FlowTube
                                     // directly, the same way as the elevator.
                                     int flowTubeUpgrade = (int)MyCallcenter.MyFlowTubes[GameProperties.Show_Index[0]].Upgrade;

                                     Color priceColor = Color.LightGreen;

                                     if (MyCallcenter.Game_Cash < Generals.UpgradeCost_FlowTube[flowTubeUpgrade]) //Insufficient Funds
                                     {
                                         priceColor = Color.Red;
                                     }

                                     spriteBatch.DrawString(Assets.Font_14, "Price: $" + Generals.UpgradeCost_FlowTube[flowTubeUpgrade], new Vector2(430, 430), priceColor);
                                 }
                                 else if (GameProperties.PlayState == Generals.PlayStates.UpgradeTeleport)
                                 {
                                     spriteBatch.Draw(Assets.Upgrade_Backgrounds[4], new Vector2(640 - Assets.Upgrade_Backgrounds[0].Width / 2, 360 - Assets.Upgrade_Backgrounds[0].Height / 2), Color.White);

                                     // The teleport's Upgrade value indexes UpgradeCost_Teleport
                                     // directly. The price color is chosen before the description
                                     // is drawn, which does not affect the result.
                                     int teleportUpgrade = (int)MyCallcenter.MyTeleports[GameProperties.Show_Index[0]].Upgrade;

                                     Color priceColor = Color.LightGreen;

                                     if (MyCallcenter.Game_Cash < Generals.UpgradeCost_Teleport[teleportUpgrade]) //Insufficient Funds
                                     {
                                         priceColor = Color.Red;
                                     }

                                     spriteBatch.DrawString(Assets.Font_13, "Upgrading your Teleporter speeds \nup the process of picking somebody \napart and assembling them again.", new Vector2(430, 280), Color.White);

                                     spriteBatch.DrawString(Assets.Font_14, "Price: $" + Generals.UpgradeCost_Teleport[teleportUpgrade], new Vector2(430, 430), priceColor);
                                 }
                             }
                             catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D5", 2, false, true, "Error", Generals.WorkerType.None); }

                             spriteBatch.End();
                         }
                         #endregion

                         #region Moving Worker
                         // While a worker is being moved, a ghost of it is drawn in the world
                         // batch with the camera matrix. A failure is reported as D6, and End
                         // still runs after the catch.
                         if (GameProperties.PlayState == Generals.PlayStates.MovingWorker)
                         {
                             spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, camera.CameraMatrix);

                             try
                             {
                                 // The ghost is white when Moving_Worker_IsLegal_Position is true
                                 // and tomato when it is false. Both colors are drawn at 75%
                                 // opacity.
                                 Color DrawColor = Color.White;

                                 if (!GameProperties.Moving_Worker_IsLegal_Position)
                                 {
                                     DrawColor = Color.Tomato;
                                 }

                                 // The body offsets sum to (-56, -65) from the worker's position,
                                 // and the hair adds (32, 15), giving (-24, -50). The sprite
                                 // source key is StringNumbers of the worker type, an underscore,
                                 // and StringNumbers of the upgrade, so each type and upgrade pair
                                 // in use needs an entry in Character_Standing_Pos.
                                 spriteBatch.Draw(Assets.Character_Standing, GameProperties.Moving_Worker.Position + new Vector2(-44, 5) + new Vector2(-12, -70), Assets.Character_Standing_Pos[Generals.StringNumbers[(int)GameProperties.Moving_Worker.WorkerType] + "_" + Generals.StringNumbers[(int)GameProperties.Moving_Worker.WorkerUpgrade]], DrawColor * 0.75f);
                                 spriteBatch.Draw(Assets.Character_Hair_Walk[0, GameProperties.Moving_Worker.HairIndex], GameProperties.Moving_Worker.Position + new Vector2(-44, 5) + new Vector2(-12, -70) + new Vector2(32, 15), DrawColor * 0.75f);

                                 // The workstation arrows are drawn after the ghost, so they
                                 // appear on top of it.
                                 ShopMenu.DrawArrowOnFreeWorkstations(spriteBatch, camera.CameraMatrix, gameTime);
                             }
                             catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D6", 2, false, true, "Error", Generals.WorkerType.None); }

                             spriteBatch.End();
                         }
                         #endregion

                         #region Mood meter
                         // Mood bars are drawn only while the cursor is over a building of type
                         // office, message or service. They go in their own camera-space batch.
                         if (GameProperties.Current_Intersects && GameProperties.Show_ObjectType == Generals.ObjectTypes.Building)
                         {
                             if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Office ||
                                 MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Message ||
                                 MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Service)
                             {
                                 spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, camera.CameraMatrix);

                                 // Exactly four workstations are read, so these building types are
                                 // expected to have at least four.
                                 for (int i = 0; i < 4; i++)
                                 {
                                     if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Workstations[i].Occupied)
                                     {
                                         // Occupied seats whose worker is not in the Working state
                                         // are skipped, so no bar is drawn for them.
                                         if (MyCallcenter.MyWorkers[MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Workstations[i].WorkerListIndex].WorkerState != Generals.WorkerStates.Working)
                                         {
                                             continue;
                                         }

                                         int Wkr = MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Workstations[i].WorkerListIndex;

                                         // The fill width is the meter texture width scaled by
                                         // Mood. Example: a 50 px texture and a mood of 0.6 give a
                                         // 30 px fill.
                                         float moodWidth = Assets.Worker_MoodMeter.Width;
                                         moodWidth *= MyCallcenter.MyWorkers[Wkr].Mood;
                                         
                                         Point offset = Point.Zero;

                                         // IT staff bars shift by (30, 10). All other types shift
                                         // by (40, 10).
                                         if (MyCallcenter.MyWorkers[Wkr].WorkerType == Generals.WorkerType.ServiceStaff_IT)
                                         {
                                             offset = new Point(30, 10);
                                         }
                                         else
                                         {
                                             offset = new Point(40, 10);
                                         }

                                         // The black frame sits at (-47, -7), is 4 px wider than
                                         // the texture and 11 px tall, with its 7-row source
                                         // stretched. The fill at (-45, -5) is 7 px tall, which
                                         // leaves a 2 px border. The fill's source width equals
                                         // its destination width, so the fill is cropped rather
                                         // than squeezed.
                                         spriteBatch.Draw(Assets.Worker_MoodMeter, new Rectangle((int)MyCallcenter.MyWorkers[Wkr].Position.X - 47 + offset.X, (int)MyCallcenter.MyWorkers[Wkr].Position.Y - 7 + offset.Y, Assets.Worker_MoodMeter.Width + 4, 11), new Rectangle(0, 0, Assets.Worker_MoodMeter.Width + 4, 7), Color.Black);
                                         spriteBatch.Draw(Assets.Worker_MoodMeter, new Rectangle((int)MyCallcenter.MyWorkers[Wkr].Position.X - 45 + offset.X, (int)MyCallcenter.MyWorkers[Wkr].Position.Y - 5 + offset.Y, (int)moodWidth, 7), new Rectangle(0, 0, (int)moodWidth, 7), Color.White);
                                     }
                                 }
                                 spriteBatch.End();
                             }
                         }
                         #endregion

                         #region Worker
                         // Draws the mood bar for the selected worker in a camera batch. The
                         // offset stays zero unless the worker is Work_Idle, which gives (40, 10),
                         // or Work_Working, which gives (30, 10) for IT and (40, 10) otherwise. A
                         // failure is reported as D7.
                         if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Worker)
                         {
                             spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null, null, camera.CameraMatrix);

                             try
                             {
                                 float moodWidth = Assets.Worker_MoodMeter.Width;
                                 moodWidth *= MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Mood;
                                 Point offset = Point.Zero;

                                 if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerState == Generals.WorkerStates.Work_Idle)
                                 {
                                     offset = new Point(40, 10);
                                 }

                                 if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerState == Generals.WorkerStates.Work_Working)
                                 {
                                     if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.ServiceStaff_IT)
                                     {
                                         offset = new Point(30, 10);
                                     }
                                     else
                                     {
                                         offset = new Point(40, 10);
                                     }
                                 }

                                 spriteBatch.Draw(Assets.Worker_MoodMeter, new Rectangle((int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Position.X - 47 + offset.X, (int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Position.Y - 7 + offset.Y, Assets.Worker_MoodMeter.Width + 4, 11), new Rectangle(0, 0, Assets.Worker_MoodMeter.Width + 4, 7), Color.Black);
                                 spriteBatch.Draw(Assets.Worker_MoodMeter, new Rectangle((int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Position.X - 45 + offset.X, (int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Position.Y - 5 + offset.Y, (int)moodWidth, 7), new Rectangle(0, 0, (int)moodWidth, 7), Color.White);

                             }
                             catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D7", 2, false, true, "Error", Generals.WorkerType.None); }

                             spriteBatch.End();
                         }
                         #endregion

                         // Messages.Draw is called between two batches of this method, after all
                         // world-space overlays and before the HUD.
                         Messages.Draw(spriteBatch);

                         #region Main HUD
                         //Hud Items
                         spriteBatch.Begin(SpriteSortMode.Deferred, BlendState.AlphaBlend, SamplerState.PointClamp, null, null);

                         // The HUD batch begun just above stays open until the End after the fade
                         // section. Every section down to there draws into it without its own
                         // Begin. This try covers only the main HUD; a failure (D8) still leaves
                         // the batch open for the later sections.
                         try
                         {
                             // The top ribbon is drawn at 75% opacity, 10 px above the screen
                             // edge. The speed bar below it is squeezed to 80% of its height.
                             spriteBatch.Draw(Assets.UI_Ribbon, new Vector2(0, -10), Color.White*0.75f);

                             //Game Speed
                             spriteBatch.Draw(Assets.SpeedBar, new Rectangle(90, 55, Assets.SpeedBar.Width, (int)(Assets.SpeedBar.Height * 0.8f)), Color.White);
                             // The speed knob's X comes from GameProperties.SpeedPos; its Y is
                             // fixed at 43.
                             spriteBatch.Draw(Assets.Options_Textures[1], new Vector2(GameProperties.SpeedPos, 43), Color.White);

                             //Day, Time, Cash
                             spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, "Day: " + MyCallcenter.Day, new Vector2(295, 50), Color.White);
                             // The custom format HH:mm gives a 24-hour clock with leading zeros,
                             // for example 14:05.
                             spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, "Time: " + MyCallcenter.Game_Time.ToString("HH:mm"), new Vector2(430, 50), Color.White);
                             spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, "Cash: $" + MyCallcenter.Game_Cash, new Vector2(630, 50), Color.White);



                             //Workloads
                             spriteBatch.DrawString(Assets.ShopMenu_Categories_Font, "Workloads:", new Vector2(860, 50), Color.White);

                             spriteBatch.DrawString(Assets.Font_10, "IB", new Vector2(1010, 41), Color.White);
                             spriteBatch.DrawString(Assets.Font_10, "OB", new Vector2(1010, 53), Color.White);
                             spriteBatch.DrawString(Assets.Font_10, "BO", new Vector2(1010, 65), Color.White);

                             // Each workload bar is 100 px times the share of today's work still
                             // offered. Example: 30 offered and 70 done give 100 / 100 * 30 = 30
                             // px. Math.Max(1, ...) avoids a zero divisor, so with nothing offered
                             // or done the bar is 0 px wide.
                             double barScale = 100;
                             barScale /= Math.Max(1, Generals.GetOffered_Inbound(0) + Generals.GetDone_Inbound(0));
                             spriteBatch.Draw(Assets.WorkloadMeter, new Rectangle(1035, 45, (int)(barScale * Generals.GetOffered_Inbound(0)), 11), new Rectangle(0, 0, (int)(barScale * Generals.GetOffered_Inbound(0)), 11), Color.White);

                             barScale = 100;
                             barScale /= Math.Max(1, Generals.GetOffered_Outbound(0) + Generals.GetDone_Outbound(0));
                             spriteBatch.Draw(Assets.WorkloadMeter, new Rectangle(1035, 57, (int)(barScale * Generals.GetOffered_Outbound(0)), 11), new Rectangle(0, 0, (int)(barScale * Generals.GetOffered_Outbound(0)), 11), Color.White);

                             barScale = 100;
                             barScale /= Math.Max(1, Generals.GetOffered_Backoffice(0) + Generals.GetDone_Backoffice(0));
                             spriteBatch.Draw(Assets.WorkloadMeter, new Rectangle(1035, 69, (int)(barScale * Generals.GetOffered_Backoffice(0)), 11), new Rectangle(0, 0, (int)(barScale * Generals.GetOffered_Backoffice(0)), 11), Color.White);

                             //Upper Texts
                             spriteBatch.Draw(Assets.Hud_Texts, new Vector2(0, -1), Color.White);




                             // The bottom ribbon is the top ribbon flipped vertically. It slides
                             // down by Hud_Offset together with its hint text and the two buttons.
                             spriteBatch.Draw(Assets.UI_Ribbon, new Vector2(0, 620 + GameProperties.Hud_Offset), null, Color.White * 0.75f, 0f, Vector2.Zero, 1, SpriteEffects.FlipVertically, 0f);
                             spriteBatch.DrawString(Assets.Font_13, "Use WASD to pan around.\nUse QE to zoom in and out.\nUse RF to change sim speed.", new Vector2(70, 645 + GameProperties.Hud_Offset), Color.White);

                             //Shop Menu Button
                             if (GameProperties.MenuTmpIndex == 0)
                             {
                                 // MenuTmpIndex 0 and 1 mark the Shop Menu and Game Menu buttons
                                 // as hovered. The texture pair used across the HUD is
                                 // ShopMenu_Textures[2] with yellow text for normal and [3] with
                                 // black text for highlighted.
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(400, 650 + (int)GameProperties.Hud_Offset, 200, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Shop Menu", new Vector2(440, 660 + GameProperties.Hud_Offset), Color.Black);
                             }
                             else
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(400, 650 + (int)GameProperties.Hud_Offset, 200, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Shop Menu", new Vector2(440, 660 + GameProperties.Hud_Offset), Color.Yellow);
                             }

                             //Game Menu Button
                             if (GameProperties.MenuTmpIndex == 1)
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(600, 650 + (int)GameProperties.Hud_Offset, 200, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Game Menu", new Vector2(640, 660 + GameProperties.Hud_Offset), Color.Black);
                             }
                             else
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(600, 650 + (int)GameProperties.Hud_Offset, 200, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Game Menu", new Vector2(640, 660 + GameProperties.Hud_Offset), Color.Yellow);
                             }


                             //Lower Bar
                             spriteBatch.Draw(Assets.UI_Ribbon, new Vector2(0, 620 + GameProperties.Hud_Sub_Offset), null, Color.White * 0.5f, 0f, Vector2.Zero, 1, SpriteEffects.FlipVertically, 0f);


                             // The HR report and vacation request buttons are drawn inside the
                             // open HUD batch and are covered by the D8 catch.
                             DrawRequestHuds(spriteBatch);
                         }
                         catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D8", 2, false, true, "Error", Generals.WorkerType.None); }
                         #endregion

                         #region Save Screens
                         // The confirmation dialogs draw only their backgrounds and text here.
                         // Their buttons are added in the PCButtons section below. A failure is
                         // reported as D9.
                         try
                         {
                             if (GameProperties.PlayState == Generals.PlayStates.DontSaveAreYouSure)
                             {
                                 spriteBatch.Draw(Assets.QuitWithoutSaving, new Vector2(640 - Assets.QuitWithoutSaving.Width / 2, 360 - Assets.QuitWithoutSaving.Height / 2), Color.White);
                             }

                             if (GameProperties.PlayState == Generals.PlayStates.DeconstructAreYouSure)
                             {
                                 spriteBatch.Draw(Assets.Deconstruct_Background, new Vector2(640 - Assets.Deconstruct_Background.Width / 2, 360 - Assets.Deconstruct_Background.Height / 2), Color.White);

                                 // Text is centered by subtracting half of MeasureString's width
                                 // from 640. This pattern recurs throughout the HUD.
                                 spriteBatch.DrawString(Assets.Font_14, "Are you sure?", new Vector2(640 - Assets.Font_14.MeasureString("Are you sure?").X / 2, 360), Color.White);
                             }

                             if (GameProperties.PlayState == Generals.PlayStates.WantToSave)
                             {
                                 spriteBatch.Draw(Assets.WantToSave, new Vector2(640 - Assets.WantToSave.Width / 2, 360 - Assets.WantToSave.Height / 2), Color.White);
                             }

                             if (GameProperties.PlayState == Generals.PlayStates.FireAreYouSure)
                             {
                                 spriteBatch.Draw(Assets.Empty_Background, new Vector2(640 - Assets.Empty_Background.Width / 2, 360 - Assets.Empty_Background.Height / 2), Color.White);
                                 // The fire and vacation dialogs share the same empty background
                                 // and differ only in their outlined title.
                                 Generals.DrawStringOutlined(spriteBatch, new Vector2(640, 290), "Fire worker", Assets.Font_16, true);

                                 spriteBatch.DrawString(Assets.Font_14, "Are you sure?", new Vector2(550, 355), Color.White);
                             }



                             if (GameProperties.PlayState == Generals.PlayStates.VacationAreYouSure)
                             {
                                 spriteBatch.Draw(Assets.Empty_Background, new Vector2(640 - Assets.Empty_Background.Width / 2, 360 - Assets.Empty_Background.Height / 2), Color.White);
                                 Generals.DrawStringOutlined(spriteBatch, new Vector2(640, 290), "Vacation", Assets.Font_16, true);

                                 spriteBatch.DrawString(Assets.Font_14, "Are you sure?", new Vector2(550, 355), Color.White);
                             }
                         }
                         catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D9", 2, false, true, "Error", Generals.WorkerType.None); }
                         #endregion

                         #region Client Information
                         // The choosing flag is true only for ChoseClient. The four contract and
                         // client screens pass false, and DrawClientViewer picks their title from
                         // PlayState. A failure is reported as D10.
                         try
                         {
                             if (GameProperties.PlayState == Generals.PlayStates.ChoseClient)
                             {
                                 DrawClientViewer(spriteBatch, true);
                             }

                             if (GameProperties.PlayState == Generals.PlayStates.ShowMyClients)
                             {
                                 DrawClientViewer(spriteBatch, false);
                             }

                             if (GameProperties.PlayState == Generals.PlayStates.ShowExtendedContract)
                             {
                                 DrawClientViewer(spriteBatch, false);
                             }

                             if (GameProperties.PlayState == Generals.PlayStates.ShowNewContract)
                             {
                                 DrawClientViewer(spriteBatch, false);
                             }

                             if (GameProperties.PlayState == Generals.PlayStates.ShowFirstContract)
                             {
                                 DrawClientViewer(spriteBatch, false);
                             }
                         }
                         catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D10", 2, false, true, "Error", Generals.WorkerType.None); }
                         #endregion



                         #region Options Background
                         try
                         {
                             if (GameProperties.PlayState == Generals.PlayStates.Options)
                             {
                                 // Options_Pos is the top-left corner of the centered options
                                 // panel. Labels and knobs are positioned relative to it.
                                 Vector2 Options_Pos = new Vector2(640 - Assets.Options_Textures[0].Width / 2, 360 - Assets.Options_Textures[0].Height / 2);
                                 spriteBatch.Draw(Assets.Options_Textures[0], new Vector2(640 - Assets.Options_Textures[0].Width / 2, 360 - Assets.Options_Textures[0].Height / 2), Color.White);

                                 // The label whose index equals MasterVolume_ChangeIndex is drawn
                                 // in yellow. The other label stays white.
                                 if (GameProperties.MasterVolume_ChangeIndex == 0) { spriteBatch.DrawString(Assets.Font_16, "Music Volume", new Vector2(640 - Assets.Font_16.MeasureString("Music Volume").X / 2, Options_Pos.Y + 100), Color.Yellow); }
                                 else { spriteBatch.DrawString(Assets.Font_16, "Music Volume", new Vector2(640 - Assets.Font_16.MeasureString("Music Volume").X / 2, Options_Pos.Y + 100), Color.White); }

                                 if (GameProperties.MasterVolume_ChangeIndex == 1) { spriteBatch.DrawString(Assets.Font_16, "SoundFX Volume", new Vector2(640 - Assets.Font_16.MeasureString("SoundFX Volume").X / 2, Options_Pos.Y + 200), Color.Yellow); }
                                 else { spriteBatch.DrawString(Assets.Font_16, "SoundFX Volume", new Vector2(640 - Assets.Font_16.MeasureString("SoundFX Volume").X / 2, Options_Pos.Y + 200), Color.White); }

                                 // The hit rectangles are recomputed every frame from the current
                                 // volumes, so they follow the knobs. Each one starts 15 px left
                                 // of its knob and is 30 px wider. The rows sit at fixed Y 334 and
                                 // 432.
                                 GameProperties.Options_Music_Rect = new Rectangle((int)Options_Pos.X - 15 + (int)(70 + 274 * GameProperties.MasterVolume_Music), 334, Assets.Options_Textures[1].Width + 30, Assets.Options_Textures[1].Height);

                                 GameProperties.Options_Sound_Rect = new Rectangle((int)Options_Pos.X - 15 + (int)(70 + 274 * GameProperties.MasterVolume_Sound), 432, Assets.Options_Textures[1].Width + 30, Assets.Options_Textures[1].Height);

                                 // The knob X is the panel X + 70 + 274 times the volume. Example:
                                 // a volume of 0.5 puts the knob 207 px into the panel.
                                 spriteBatch.Draw(Assets.Options_Textures[1], Options_Pos + new Vector2(70 + 274 * GameProperties.MasterVolume_Music, 130), Color.White);
                                 spriteBatch.Draw(Assets.Options_Textures[1], Options_Pos + new Vector2(70 + 274 * GameProperties.MasterVolume_Sound, 228), Color.White);
                             }
                         }
                         catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D11", 2, false, true, "Error", Generals.WorkerType.None); }
                         #endregion

                         #region Change Salary
                         // The salary dialog shows current and pending salary with a slider. A
                         // failure is reported as D12.
                         try
                         {
                             if (GameProperties.PlayState == Generals.PlayStates.ChangeSalary)
                             {
                                 spriteBatch.Draw(Assets.Change_Background, new Vector2(640 - Assets.Change_Background.Width / 2, 200), Color.White);
                                 Generals.DrawStringOutlined(spriteBatch, new Vector2(640, 220), "Change Salary", Assets.Font_16, true);

                                 spriteBatch.DrawString(Assets.Font_13, "All changes to salaries \ntake effect from \ntomorrow.", new Vector2(500, 300), Color.White);

                                 // Uses the same white-then-yellow label overlay as the upgrade
                                 // screens.
                                 spriteBatch.DrawString(Assets.Font_13, "Current salary: $" + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_Total(), new Vector2(500, 400), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Current salary: ", new Vector2(500, 400), Color.Yellow);

                                 spriteBatch.DrawString(Assets.Font_13, "New salary: $" + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_GetChange(), new Vector2(500, 430), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "New salary: ", new Vector2(500, 430), Color.Yellow);

                                 spriteBatch.Draw(Assets.Op_Slider, new Vector2(640 - Assets.Op_Slider.Width / 2, 490), Color.White);
                                 // The knob offset is Salary_GetChange() / 100 * 274. Example: a
                                 // change of 50 gives 137, placing the knob at X 640.
                                 float knobOffset = MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_GetChange();
                                 knobOffset /= 100;
                                 knobOffset *= 274;
                                 spriteBatch.Draw(Assets.Options_Textures[1], new Vector2(503 + knobOffset, 472), Color.White);

                                 // Salary_Rect is rebuilt every frame as a 30x40 area centered on
                                 // the knob's current X.
                                 GameProperties.Salary_Rect = new Rectangle((int)(503 + knobOffset) - 15, 472, 30, 40);
                             }
                         }
                         catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D12", 2, false, true, "Error", Generals.WorkerType.None); }
                         #endregion

                         #region Change Schedule
                         // The schedule dialog previews tomorrow's times and draws a slider. A
                         // failure is reported as D13.
                         try
                         {
                             if (GameProperties.PlayState == Generals.PlayStates.ChangeSchedule)
                             {
                                 spriteBatch.Draw(Assets.Change_Background, new Vector2(640 - Assets.Change_Background.Width / 2, 200), Color.White);
                                 Generals.DrawStringOutlined(spriteBatch, new Vector2(640, 220), "Change Schedule", Assets.Font_16, true);

                                 spriteBatch.DrawString(Assets.Font_13, "All changes to schedule \ntake effect from \ntomorrow.", new Vector2(500, 270), Color.White);

                                 // Each time is the worker's current time plus Schedule_Change
                                 // minutes. TimeOfDay drops the date part, so a shift wraps past
                                 // midnight. Example: 08:00 with +90 prints 09:30:00.
                                 spriteBatch.DrawString(Assets.Font_13, "Shift start: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_StartWork.AddMinutes(MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change).TimeOfDay, new Vector2(500, 370), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Shift end: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_EndsWork.AddMinutes(MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change).TimeOfDay, new Vector2(500, 400), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Lunch time: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_LunchTime.AddMinutes(MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change).TimeOfDay, new Vector2(500, 430), Color.White);

                                 spriteBatch.DrawString(Assets.Font_13, "Shift start: ", new Vector2(500, 370), Color.Yellow);
                                 spriteBatch.DrawString(Assets.Font_13, "Shift end: ", new Vector2(500, 400), Color.Yellow);
                                 spriteBatch.DrawString(Assets.Font_13, "Lunch time: ", new Vector2(500, 430), Color.Yellow);

                                 // startMinutes is the shifted shift start expressed as minutes
                                 // since midnight.
                                 int startMinutes = (int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_StartWork.AddMinutes(MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change).TimeOfDay.TotalMinutes;

                                 float pixelsPerMinute = 0.19160838f;
                                 // The knob X is 503 plus pixelsPerMinute times startMinutes.
                                 // Example: 480 minutes (08:00) gives about 503 + 92 = 595.
                                 float knobX = 503f + pixelsPerMinute * startMinutes;

                                 spriteBatch.Draw(Assets.Op_Slider, new Vector2(640 - Assets.Op_Slider.Width / 2, 490), Color.White);
                                 spriteBatch.Draw(Assets.Options_Textures[1], new Vector2(knobX, 472), Color.White);

                                 // Schedule_Rect is rebuilt every frame around the knob. It starts
                                 // 15 px left of the knob and is 50 px wide.
                                 GameProperties.Schedule_Rect = new Rectangle((int)(knobX) - 15, 472, 50, 40);
                             }
                         }
                         catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D13", 2, false, true, "Error", Generals.WorkerType.None); }
                         #endregion

                         #region Ask For CCN
                         try
                         {
                             // The name prompt centers the entered text at Y 390. A failure is
                             // reported as D14.
                             if (GameProperties.PlayState == Generals.PlayStates.AskForCompanyName)
                             {
                                 spriteBatch.Draw(Assets.EnterText_Background, new Vector2(640 - Assets.EnterText_Background.Width / 2, 360 - Assets.EnterText_Background.Height / 2), Color.White);

                                 Generals.DrawStringOutlined(spriteBatch, new Vector2(640, 285), "Name your Call Center", Assets.Font_14, true);

                                 spriteBatch.DrawString(Assets.Font_13, "Give your Call Center a name!\n(Max 18 characters)", new Vector2(640 - Assets.Font_13.MeasureString("Give your Call Center a name!\n(Max 18 characters)").X / 2, 325), Color.White);

                                 spriteBatch.DrawString(Assets.Font_14, GameProperties.EnterTextString, new Vector2(640 - Assets.Font_14.MeasureString(GameProperties.EnterTextString).X / 2, 390), Color.Yellow);

                                 // The cursor blinks on the wall-clock millisecond. For just under
                                 // half of each second, the text is redrawn with " l" appended,
                                 // still at the X that centers the text without the cursor, so the
                                 // bar appears to the right of the text.
                                 if (DateTime.Now.Millisecond > 500)
                                 {
                                     spriteBatch.DrawString(Assets.Font_14, GameProperties.EnterTextString + " l", new Vector2(640 - Assets.Font_14.MeasureString(GameProperties.EnterTextString).X / 2, 390), Color.Yellow);
                                 }
                             }
                         }
                         catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D14", 2, false, true, "Error", Generals.WorkerType.None); }
                         #endregion

                         #region Enter Code
                         try
                         {
                             // The code entry screen follows the same layout as the name prompt,
                             // with white text at Y 370 and a yellow blinking copy. A failure is
                             // reported as D15.
                             if (GameProperties.PlayState == Generals.PlayStates.EnterCode)
                             {
                                 spriteBatch.Draw(Assets.EnterText_Background, new Vector2(640 - Assets.EnterText_Background.Width / 2, 360 - Assets.EnterText_Background.Height / 2), Color.White);

                                 Generals.DrawStringOutlined(spriteBatch, new Vector2(640, 285), "Enter Code", Assets.Font_14, true);

                                 spriteBatch.DrawString(Assets.Font_13, "Looking for codes? Get in touch!", new Vector2(640 - Assets.Font_13.MeasureString("Looking for codes? Get in touch!").X / 2, 325), Color.Yellow);

                                 spriteBatch.DrawString(Assets.Font_14, GameProperties.EnterTextString, new Vector2(640 - Assets.Font_14.MeasureString(GameProperties.EnterTextString).X / 2, 370), Color.White);

                                 if (DateTime.Now.Millisecond > 500)
                                 {
                                     spriteBatch.DrawString(Assets.Font_14, GameProperties.EnterTextString + " l", new Vector2(640 - Assets.Font_14.MeasureString(GameProperties.EnterTextString).X / 2, 370), Color.Yellow);
                                 }
                             }
                         }
                         catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D15", 2, false, true, "Error", Generals.WorkerType.None); }
                         #endregion



                         #region PCButtons
                         // Each block below runs when its state is the current PlayState or the
                         // one remembered in prevPlaystate. Each block that runs writes its state
                         // into prevPlaystate, so the bottom bar of the last such state keeps
                         // being drawn after PlayState moves to a state with no block here. This
                         // section has no try/catch of its own.
                         if (GameProperties.PlayState == Generals.PlayStates.SkipToDay || GameProperties.prevPlaystate == Generals.PlayStates.SkipToDay)
                         {
                             // Shows the fast-forward notice on the bottom bar, which slides with
                             // Hud_Sub_Offset.
                             GameProperties.prevPlaystate = Generals.PlayStates.SkipToDay;

                             spriteBatch.DrawString(Assets.Font_13, "Nobody is working now. Fast forwarding to day.", new Vector2(360, 645 + GameProperties.Hud_Sub_Offset), Color.White);
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.ChangeSalary || GameProperties.prevPlaystate == Generals.PlayStates.ChangeSalary)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ChangeSalary;



                             // PCButtons.DrawNoYesButtons draws the two buttons into the open HUD
                             // batch. The first label passed here is the save action.
                             PCButtons.DrawNoYesButtons(spriteBatch, "Save salary", "Cancel");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.ChangeSchedule || GameProperties.prevPlaystate == Generals.PlayStates.ChangeSchedule)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ChangeSchedule;



                             PCButtons.DrawNoYesButtons(spriteBatch, "Save Schedule", "Cancel");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.Finished || GameProperties.prevPlaystate == Generals.PlayStates.Finished)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.Finished;



                             DrawSingleHudButton(spriteBatch, "Continue");
                         }

                         // Draws custom quit buttons at X 430 and 650: MenuTmpIndex 0 marks "Yes,
                         // quit!" and 1 marks "No, cancel!".
                         if (GameProperties.PlayState == Generals.PlayStates.DontSaveAreYouSure || GameProperties.prevPlaystate == Generals.PlayStates.DontSaveAreYouSure)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.DontSaveAreYouSure;

                             if (GameProperties.MenuTmpIndex == 0)
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(430, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Yes, quit!", new Vector2(470, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
                             }
                             else
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(430, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Yes, quit!", new Vector2(470, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
                             }

                             if (GameProperties.MenuTmpIndex == 1)
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(650, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "No, cancel!", new Vector2(690, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
                             }
                             else
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(650, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "No, cancel!", new Vector2(690, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
                             }
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.Options || GameProperties.prevPlaystate == Generals.PlayStates.Options)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.Options;



                             DrawSingleHudButton(spriteBatch, "Close");
                         }

                         // The tutorial bar has up to three buttons: MenuTmpIndex 0 is Previous, 1
                         // is Next and 2 is Close. Previous is hidden on page 0 and Next from page
                         // 6 on.
                         if (GameProperties.PlayState == Generals.PlayStates.Tutorial || GameProperties.prevPlaystate == Generals.PlayStates.Tutorial)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.Tutorial;

                             if (GameProperties.MenuTmpIndex == 0)
                             {
                                 if (GameProperties.Tutorial_Active > 0)
                                 {
                                     spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(250, 650 + (int)GameProperties.Hud_Sub_Offset, 175, 50), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Previous", new Vector2(290, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
                                 }
                             }
                             else
                             {
                                 if (GameProperties.Tutorial_Active > 0)
                                 {
                                     spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(250, 650 + (int)GameProperties.Hud_Sub_Offset, 175, 50), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Previous", new Vector2(290, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
                                 }
                             }



                             if (GameProperties.MenuTmpIndex == 1)
                             {
                                 if (GameProperties.Tutorial_Active < 6)
                                 {
                                     spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(450, 650 + (int)GameProperties.Hud_Sub_Offset, 175, 50), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Next", new Vector2(490, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
                                 }
                             }
                             else
                             {
                                 if (GameProperties.Tutorial_Active < 6)
                                 {
                                     spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(450, 650 + (int)GameProperties.Hud_Sub_Offset, 175, 50), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Next", new Vector2(490, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
                                 }
                             }



                             if (GameProperties.MenuTmpIndex == 2)
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(900, 650 + (int)GameProperties.Hud_Sub_Offset, 175, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Close", new Vector2(940, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
                             }
                             else
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(900, 650 + (int)GameProperties.Hud_Sub_Offset, 175, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Close", new Vector2(940, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
                             }
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.DeconstructAreYouSure || GameProperties.prevPlaystate == Generals.PlayStates.DeconstructAreYouSure)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.DeconstructAreYouSure;



                             PCButtons.DrawNoYesButtons(spriteBatch, "I'm sure!", "Cancel");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.FireAreYouSure || GameProperties.prevPlaystate == Generals.PlayStates.FireAreYouSure)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.FireAreYouSure;



                             PCButtons.DrawNoYesButtons(spriteBatch, "I'm sure!", "Cancel");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.EnterCode || GameProperties.prevPlaystate == Generals.PlayStates.EnterCode)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.EnterCode;



                             // For code entry the labels are passed as Cancel then Okay, the
                             // reverse of most other dialogs.
                             PCButtons.DrawNoYesButtons(spriteBatch, "Cancel", "Okay");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.AskForCompanyName || GameProperties.prevPlaystate == Generals.PlayStates.AskForCompanyName)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.AskForCompanyName;



                             PCButtons.DrawSingleHudButton(spriteBatch, "Okay");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.VacationAreYouSure || GameProperties.prevPlaystate == Generals.PlayStates.VacationAreYouSure)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.VacationAreYouSure;

                             PCButtons.DrawNoYesButtons(spriteBatch, "I'm sure!", "Cancel");
                         }

                         // A message building gets PCButtons.DrawPropertiesSelection4, and every
                         // other building gets DrawPropertiesSelection. Any exception here is
                         // swallowed without a reset or a message.
                         if (GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Building || GameProperties.prevPlaystate == Generals.PlayStates.ShowingProperties_Building)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ShowingProperties_Building;

                             try { if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Message) { PCButtons.DrawPropertiesSelection4(spriteBatch); } else { PCButtons.DrawPropertiesSelection(spriteBatch); } }
                             catch (Exception) { }
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.WantToSave || GameProperties.prevPlaystate == Generals.PlayStates.WantToSave)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.WantToSave;



                             PCButtons.DrawNoYesButtons(spriteBatch, "Yes, save!", "No");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Transport || GameProperties.prevPlaystate == Generals.PlayStates.ShowingProperties_Transport)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ShowingProperties_Transport;

                             PCButtons.DrawPropertiesSelection(spriteBatch);
                         }

                         // The worker properties bar has the Close button plus one action button
                         // at X 790. The action's label depends on Properties_MenuIndex, and page
                         // 1 has neither the action button nor a label. MenuTmpIndex 11 marks that
                         // button as hovered.
                         if (GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Worker || GameProperties.prevPlaystate == Generals.PlayStates.ShowingProperties_Worker)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ShowingProperties_Worker;

                             DrawSingleHudButton(spriteBatch, "Close");

                             if (Generals.Properties_MenuIndex != 1)
                             {
                                 if (GameProperties.MenuTmpIndex == 11)
                                 {
                                     spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(790, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                                 }
                                 else
                                 {
                                     spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(790, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                                 }
                             }

                             // The label color is chosen by hover state independently of the
                             // button texture. On page 1 it is computed but no label is drawn.
                             Color labelColor = Color.Yellow;

                             if (GameProperties.MenuTmpIndex == 11)
                             {
                                 labelColor = Color.Black;
                             }

                             // Labels are centered on X 895. Pages 0 and 2 to 6 map to Educate,
                             // Reschedule, Change Salary, Move Worker, Give vacation and Fire
                             // Worker.
                             switch (Generals.Properties_MenuIndex)
                             {
                                 case 0:
                                     spriteBatch.DrawString(Assets.Font_13, "Educate", new Vector2(895 - Assets.Font_13.MeasureString("Educate").X / 2, 660 + GameProperties.Hud_Sub_Offset), labelColor);
                                     break;

                                 case 1:
                                     break;

                                 case 2:
                                     spriteBatch.DrawString(Assets.Font_13, "Reschedule", new Vector2(895 - Assets.Font_13.MeasureString("Reschedule").X / 2, 660 + GameProperties.Hud_Sub_Offset), labelColor);
                                     break;

                                 case 3:
                                     spriteBatch.DrawString(Assets.Font_13, "Change Salary", new Vector2(895 - Assets.Font_13.MeasureString("Change Salary").X / 2, 660 + GameProperties.Hud_Sub_Offset), labelColor);
                                     break;

                                 case 4:
                                     spriteBatch.DrawString(Assets.Font_13, "Move Worker", new Vector2(895 - Assets.Font_13.MeasureString("Move Worker").X / 2, 660 + GameProperties.Hud_Sub_Offset), labelColor);
                                     break;

                                 case 5:
                                     spriteBatch.DrawString(Assets.Font_13, "Give vacation", new Vector2(895 - Assets.Font_13.MeasureString("Give vacation").X / 2, 660 + GameProperties.Hud_Sub_Offset), labelColor);
                                     break;

                                 case 6:
                                     spriteBatch.DrawString(Assets.Font_13, "Fire Worker", new Vector2(895 - Assets.Font_13.MeasureString("Fire Worker").X / 2, 660 + GameProperties.Hud_Sub_Offset), labelColor);
                                     break;
                             }
                         }

                         // The move hint is green when the position is legal. It says switch when
                         // ShopMenu.WorkerSwapLegality() is true and move otherwise. An illegal
                         // spot shows Can't move here. in tomato.
                         if (GameProperties.PlayState == Generals.PlayStates.MovingWorker || GameProperties.prevPlaystate == Generals.PlayStates.MovingWorker)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.MovingWorker;

                             if (GameProperties.Moving_Worker_IsLegal_Position)
                             {
                                 if (ShopMenu.WorkerSwapLegality())
                                 {
                                     spriteBatch.DrawString(Assets.Font_13, "Switch workplace allowed.", new Vector2(70, 655 + GameProperties.Hud_Sub_Offset), Color.LightGreen);
                                 }
                                 else
                                 {
                                     spriteBatch.DrawString(Assets.Font_13, "Move worker allowed.", new Vector2(70, 655 + GameProperties.Hud_Sub_Offset), Color.LightGreen);
                                 }
                             }
                             else
                             {
                                 spriteBatch.DrawString(Assets.Font_13, "Can't move here.", new Vector2(70, 655 + GameProperties.Hud_Sub_Offset), Color.Tomato);
                             }

                             DrawSingleHudButton(spriteBatch, "Cancel");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.UpgradeBuilding || GameProperties.prevPlaystate == Generals.PlayStates.UpgradeBuilding)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.UpgradeBuilding;



                             PCButtons.DrawNoYesButtons(spriteBatch, "Upgrade", "Cancel");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.UpgradeElevator || GameProperties.prevPlaystate == Generals.PlayStates.UpgradeElevator)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.UpgradeElevator;



                             PCButtons.DrawNoYesButtons(spriteBatch, "Upgrade", "Cancel");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.MyEmployeeFilter || GameProperties.prevPlaystate == Generals.PlayStates.MyEmployeeFilter)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.MyEmployeeFilter;



                             PCButtons.DrawSingleHudButton(spriteBatch, "Set Filter");
                         }

                         // Hint text plus three buttons, Filter, Properties and Cancel. They are
                         // offset by Hud_Sub_Offset and given a spacing value of 15.
                         if (GameProperties.PlayState == Generals.PlayStates.MyEmployees || GameProperties.prevPlaystate == Generals.PlayStates.MyEmployees)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.MyEmployees;


                             spriteBatch.DrawString(Assets.Font_13, "Use arrow keys or\nscroll wheel to\nscroll the list.", new Vector2(70, 645 + GameProperties.Hud_Sub_Offset), Color.White);

                             PCButtons.Draw3Buttons(spriteBatch, new Point(0, (int)GameProperties.Hud_Sub_Offset), 15, "Filter", "Properties", "Cancel");

                         }

                         if (GameProperties.PlayState == Generals.PlayStates.UpgradeFlowtube || GameProperties.prevPlaystate == Generals.PlayStates.UpgradeFlowtube)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.UpgradeFlowtube;



                             PCButtons.DrawNoYesButtons(spriteBatch, "Upgrade", "Cancel");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.HRReport || GameProperties.prevPlaystate == Generals.PlayStates.HRReport)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.HRReport;



                             spriteBatch.DrawString(Assets.Font_13, "Use arrow keys or\nscroll wheel to\nscroll the list.", new Vector2(70, 645 + GameProperties.Hud_Sub_Offset), Color.White);

                             // The HR report bar uses the overload with an offset and a spacing
                             // value, labeled Cancel and Locate.
                             PCButtons.DrawNoYesButtons(spriteBatch, new Point(0, (int)GameProperties.Hud_Sub_Offset), 15, "Cancel", "Locate");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.BirdSniper || GameProperties.prevPlaystate == Generals.PlayStates.BirdSniper)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.BirdSniper;

                             spriteBatch.DrawString(Assets.Font_13, "Click mouse to shoot.\nPress Esc to exit.", new Vector2(70, 645 + GameProperties.Hud_Sub_Offset), Color.White);
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.MyRequests || GameProperties.prevPlaystate == Generals.PlayStates.MyRequests)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.MyRequests;



                             spriteBatch.DrawString(Assets.Font_13, "Use arrow keys or\nscroll wheel to\nscroll the list.", new Vector2(70, 645 + GameProperties.Hud_Sub_Offset), Color.White);

                             PCButtons.Draw3Buttons(spriteBatch, new Point(0, (int)GameProperties.Hud_Sub_Offset), 15, "Deny", "Grant", "Close");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.UpgradeTeleport || GameProperties.prevPlaystate == Generals.PlayStates.UpgradeTeleport)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.UpgradeTeleport;



                             PCButtons.DrawNoYesButtons(spriteBatch, "Upgrade", "Cancel");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.UpgradeWorker || GameProperties.prevPlaystate == Generals.PlayStates.UpgradeWorker)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.UpgradeWorker;



                             PCButtons.DrawNoYesButtons(spriteBatch, "Educate!", "Cancel");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.ShowMyClients || GameProperties.prevPlaystate == Generals.PlayStates.ShowMyClients)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ShowMyClients;



                             DrawSingleHudButton(spriteBatch, "Close");

                             spriteBatch.DrawString(Assets.Font_13, "Use arrow keys or\nscroll wheel to\nscroll the list.", new Vector2(70, 645 + GameProperties.Hud_Sub_Offset), Color.White);
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.inGameMenu || GameProperties.prevPlaystate == Generals.PlayStates.inGameMenu)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.inGameMenu;



                             DrawSingleHudButton(spriteBatch, "Close Menu");
                         }

                         // For the shop menu, prevPlaystate is refreshed only while browsing. In
                         // any other shop state this block draws nothing and leaves prevPlaystate
                         // as it was. MenuTmpIndex 10 marks Close Menu as hovered.
                         if (GameProperties.PlayState == Generals.PlayStates.ShowingShopMenu || GameProperties.prevPlaystate == Generals.PlayStates.ShowingShopMenu)
                         {
                             if (ShopMenu.ShopState == Generals.ShopStates.Browsing)
                             {
                                 GameProperties.prevPlaystate = Generals.PlayStates.ShowingShopMenu;

                                 if (GameProperties.MenuTmpIndex == 10)
                                 {
                                     spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(540, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Close Menu", new Vector2(580, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
                                 }
                                 else
                                 {
                                     spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(540, 650 + (int)GameProperties.Hud_Sub_Offset, 200, 50), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Close Menu", new Vector2(580, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
                                 }
                             }
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.ChoseClient || GameProperties.prevPlaystate == Generals.PlayStates.ChoseClient)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ChoseClient;



                             DrawSingleHudButton(spriteBatch, "Select Client");

                             spriteBatch.DrawString(Assets.Font_13, "Use scroll wheel or \narrow keys to scroll", new Vector2(100, 650 + GameProperties.Hud_Sub_Offset), Color.White);
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.ShowNewContract || GameProperties.prevPlaystate == Generals.PlayStates.ShowNewContract)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ShowNewContract;



                             DrawSingleHudButton(spriteBatch, "Close");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.ShowFirstContract || GameProperties.prevPlaystate == Generals.PlayStates.ShowFirstContract)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ShowFirstContract;



                             DrawSingleHudButton(spriteBatch, "Close");
                         }

                         if (GameProperties.PlayState == Generals.PlayStates.ShowExtendedContract || GameProperties.prevPlaystate == Generals.PlayStates.ShowExtendedContract)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ShowExtendedContract;



                             DrawSingleHudButton(spriteBatch, "Close");
                         }

                         // The second shop menu block handles the placing sub-state and shows only
                         // a Cancel button.
                         if (GameProperties.PlayState == Generals.PlayStates.ShowingShopMenu || GameProperties.prevPlaystate == Generals.PlayStates.ShowingShopMenu)
                         {
                             if (ShopMenu.ShopState == Generals.ShopStates.Placing)
                             {
                                 GameProperties.prevPlaystate = Generals.PlayStates.ShowingShopMenu;



                                 DrawSingleHudButton(spriteBatch, "Cancel");
                             }
                         }

                         // Daily report buttons: MenuTmpIndex 0 is Previous Client, 1 is Next
                         // Client and 2 is Close. The first two are 250 px wide and Close is 175
                         // px.
                         if (GameProperties.PlayState == Generals.PlayStates.DailyReports || GameProperties.prevPlaystate == Generals.PlayStates.DailyReports)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.DailyReports;

                             if (GameProperties.MenuTmpIndex == 0)
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(200, 650 + (int)GameProperties.Hud_Sub_Offset, 250, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Previous Client", new Vector2(240, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
                             }
                             else
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(200, 650 + (int)GameProperties.Hud_Sub_Offset, 250, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Previous Client", new Vector2(240, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
                             }

                             if (GameProperties.MenuTmpIndex == 1)
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(475, 650 + (int)GameProperties.Hud_Sub_Offset, 250, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Next Client", new Vector2(515, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
                             }
                             else
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(475, 650 + (int)GameProperties.Hud_Sub_Offset, 250, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Next Client", new Vector2(515, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
                             }

                             if (GameProperties.MenuTmpIndex == 2)
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(850, 650 + (int)GameProperties.Hud_Sub_Offset, 175, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Close", new Vector2(890, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
                             }
                             else
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(850, 650 + (int)GameProperties.Hud_Sub_Offset, 175, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Close", new Vector2(890, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
                             }
                         }

                         // The message bar has a single Close button at X 550, hovered when
                         // MenuTmpIndex is 0.
                         if (GameProperties.PlayState == Generals.PlayStates.ShowingMessage || GameProperties.prevPlaystate == Generals.PlayStates.ShowingMessage)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ShowingMessage;



                             if (GameProperties.MenuTmpIndex == 0)
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(550, 650 + (int)GameProperties.Hud_Sub_Offset, 175, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Close", new Vector2(590, 660 + GameProperties.Hud_Sub_Offset), Color.Black);
                             }
                             else
                             {
                                 spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(550, 650 + (int)GameProperties.Hud_Sub_Offset, 175, 50), Color.White);
                                 spriteBatch.DrawString(Assets.Font_13, "Close", new Vector2(590, 660 + GameProperties.Hud_Sub_Offset), Color.Yellow);
                             }
                         }

                         // Objectives show the scroll hint plus a Close button, drawn through the
                         // local DrawSingleHudButton wrapper.
                         if (GameProperties.PlayState == Generals.PlayStates.ShowingObjectives || GameProperties.prevPlaystate == Generals.PlayStates.ShowingObjectives)
                         {
                             GameProperties.prevPlaystate = Generals.PlayStates.ShowingObjectives;



                             spriteBatch.DrawString(Assets.Font_13, "Use scroll wheel or \narrow keys to scroll", new Vector2(100, 650 + GameProperties.Hud_Sub_Offset), Color.White);
                             DrawSingleHudButton(spriteBatch, "Close");
                         }
                         #endregion

                         #region Object Info
                         // While the cursor is over an object, the hover hint is drawn on the
                         // bottom ribbon, moving with Hud_Offset. A failure is reported as D16.
                         if (GameProperties.Current_Intersects)
                         {
                             try
                             {
                                 // Non-workplace objects show "Click for <name> properties" using
                                 // Current_Intersect[0]. Office, message and service buildings add
                                 // free seats and upgrade level. Workplaces instead show a locate
                                 // hint for the worker at Show_Index[0].
                                 if (GameProperties.Show_ObjectType != Generals.ObjectTypes.Workplace)
                                 {
                                     spriteBatch.DrawString(Assets.Font_13, "Click for "+GameProperties.Current_Intersect[0]+" properties", new Vector2(860, 640 + GameProperties.Hud_Offset), Color.White);

                                     // This inner try swallows exceptions from the building
                                     // details, so the hint line above stays drawn and no reset
                                     // happens.
                                     try
                                     {
                                         if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Building)
                                         {
                                             if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Service ||
                                                 MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Message ||
                                                 MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Office)
                                             {
                                                 // MyCallcenter.EmptySeats counts the free seats for
                                                 // the building index. The yellow label is drawn over
                                                 // the white full line, as elsewhere.
                                                 spriteBatch.DrawString(Assets.Font_13, "Free seats: " + MyCallcenter.EmptySeats(GameProperties.Show_Index[0]), new Vector2(860, 660 + GameProperties.Hud_Offset), Color.White);
                                                 spriteBatch.DrawString(Assets.Font_13, "Free seats: ", new Vector2(860, 660 + GameProperties.Hud_Offset), Color.Yellow);
                                                 
                                                 spriteBatch.DrawString(Assets.Font_13, "Upgrade level: " + ((int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingUpgrade + 1), new Vector2(860, 680 + GameProperties.Hud_Offset), Color.White);
                                                 spriteBatch.DrawString(Assets.Font_13, "Upgrade level: ", new Vector2(860, 680 + GameProperties.Hud_Offset), Color.Yellow);
                                             }


                                         }
                                     }
                                     catch (Exception) 
                                     { 
                                     }
                                 }
                                 else
                                 {
                                     // Maps each worker type to a short label. A type not listed
                                     // leaves the string empty, and the hint then ends after
                                     // "Click to locate ".
                                     string shortTypeName = string.Empty;

                                     if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OfficeStaff_AccountManager)
                                     {
                                         shortTypeName = "Acc. Man.";
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OfficeStaff_HumanResources)
                                     {
                                         shortTypeName = "HR";
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OfficeStaff_ProjectManager)
                                     {
                                         shortTypeName = "Proj. Man.";
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent)
                                     {
                                         shortTypeName = "BO Agent";
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent)
                                     {
                                         shortTypeName = "IB Agent";
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                                     {
                                         shortTypeName = "Coach";
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_Manager)
                                     {
                                         shortTypeName = "Manager";
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
                                     {
                                         shortTypeName = "OB Agent";
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.ServiceStaff_IT)
                                     {
                                         shortTypeName = "IT Staff";
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.ServiceStaff_Janitor)
                                     {
                                         shortTypeName = "Janitor";
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.ServiceStaff_Handyman)
                                     {
                                         shortTypeName = "Handyman";
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_SecondLine)
                                     {
                                         shortTypeName = "L2 Agent";
                                     }

                                     spriteBatch.DrawString(Assets.Font_13, "Click to locate "+shortTypeName, new Vector2(860, 660 + GameProperties.Hud_Offset), Color.White);

                                 }
                             }
                             catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D16", 2, false, true, "Error", Generals.WorkerType.None); }
                         }
                         #endregion

                         #region Object Properties Background
                         // The property panels draw inside the HUD batch for the three properties
                         // states. Buildings and workers share one try (D17), and elevators, flow
                         // tubes and teleports share a second (D18).
                         if (GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Building || GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Transport || GameProperties.PlayState == Generals.PlayStates.ShowingProperties_Worker)
                         {
                             try
                             {
                                 if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Building)
                                 {
                                     spriteBatch.Draw(Assets.ShowProperties_Background_Misc, new Vector2(640 - Assets.ShowProperties_Background_Misc.Width / 2, 360 - Assets.ShowProperties_Background_Misc.Height / 2), Color.White);

                                     // Category 0 of ShopMenu.ShopName_Items is indexed by the
                                     // building type's enum value, so that list must follow the
                                     // enum order.
                                     string buildingName = ShopMenu.ShopName_Items[0][(int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType];

                                     spriteBatch.DrawString(Assets.Font_14, buildingName + " building block", new Vector2(640 - Assets.Font_14.MeasureString(buildingName + " building block").X / 2, 270), Color.White);

                                     if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Message)
                                     {
                                         // Revenue is summed over the four seats whose
                                         // WorkerListIndex is above -1. Today's and lifetime
                                         // earnings of each assigned worker are added as long.
                                         long revenueToday = 0;
                                         long revenueTotal = 0;

                                         for (int j = 0; j < 4; j++)
                                         {
                                             if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Workstations[j].WorkerListIndex > -1)
                                             {
                                                 revenueToday += MyCallcenter.MyWorkers[MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Workstations[j].WorkerListIndex].Stats_EarningsToday;
                                                 revenueTotal += MyCallcenter.MyWorkers[MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Workstations[j].WorkerListIndex].Stats_EarningsLifetime;
                                             }
                                         }

                                         Color revenueColor = Color.White;

                                         // Zero or positive revenue is shown in light green and a
                                         // negative total in tomato. Each total is colored on its
                                         // own.
                                         if (revenueToday >= 0) { revenueColor = Color.LightGreen; }
                                         else { revenueColor = Color.Tomato; }


                                         spriteBatch.DrawString(Assets.Font_13, "Revenues today: $" + revenueToday, new Vector2(470, 325), revenueColor);
                                         spriteBatch.DrawString(Assets.Font_13, "Revenues today: ", new Vector2(470, 325), Color.White);

                                         // The client name is read through the building's
                                         // ClientListID, which must be a valid index into
                                         // MyClients.
                                         spriteBatch.DrawString(Assets.Font_13, "Client: " + MyCallcenter.MyClients[MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].ClientListID].ClientName, new Vector2(470, 375), Color.White);

                                         if (revenueTotal >= 0) { revenueColor = Color.LightGreen; }
                                         else { revenueColor = Color.Tomato; }

                                         spriteBatch.DrawString(Assets.Font_13, "Revenues total: $" + revenueTotal, new Vector2(470, 350), revenueColor);
                                         spriteBatch.DrawString(Assets.Font_13, "Revenues total: ", new Vector2(470, 350), Color.White);

                                         spriteBatch.DrawString(Assets.Font_13, "Upgrade level: " + ((int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingUpgrade + 1), new Vector2(470, 400), Color.White);
                                         spriteBatch.DrawString(Assets.Font_13, "Upgrade level: ", new Vector2(470, 400), Color.White);

                                         // Free seats are 4 minus the occupied workstations.
                                         // Example: two occupied seats leave 2.
                                         int freeSeats = 4;

                                         for (int l = 0; l < 4; l++)
                                         {
                                             if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Workstations[l].Occupied)
                                                 freeSeats--;
                                         }

                                         spriteBatch.DrawString(Assets.Font_13, "Free Seats: " + freeSeats, new Vector2(470, 425), Color.White);
                                         spriteBatch.DrawString(Assets.Font_13, "Free Seats: ", new Vector2(470, 425), Color.White);

                                         // Trash percent is the summed TrashAmount of the four
                                         // seats divided by 44, times 100, truncated. Example: a
                                         // sum of 11 gives 25%.
                                         int trashPercent = 0;

                                         float trashShare = 0;

                                         for (int i2 = 0; i2 < 4; i2++)
                                         {
                                             trashShare += MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Workstations[i2].TrashAmount;
                                         }

                                         trashShare /= 44f;

                                         trashPercent = (int)(trashShare * 100);

                                         int deteriorationPercent = 0;

                                         // Deterioration percent is Deteriorate times 100,
                                         // truncated toward zero. Example: 0.456 gives 45.
                                         deteriorationPercent = (int)(MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Deteriorate * 100);

                                         spriteBatch.DrawString(Assets.Font_13, "Trash: " + trashPercent + "%", new Vector2(470, 450), Color.White);

                                         spriteBatch.DrawString(Assets.Font_13, "Deterioration: " + deteriorationPercent + "%", new Vector2(470, 475), Color.White);
                                     }

                                     // Cafe, recreation and sanitary buildings show current and
                                     // total visitors plus their upgrade level.
                                     if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Cafe || MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Recreation || MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Sanitary)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Visitors: " + MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Custs, new Vector2(470, 325), Color.White);
                                         spriteBatch.DrawString(Assets.Font_13, "Visitors: ", new Vector2(470, 325), Color.White);

                                         spriteBatch.DrawString(Assets.Font_13, "Total Visitors: " + MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].TotalCusts, new Vector2(470, 350), Color.White);
                                         spriteBatch.DrawString(Assets.Font_13, "Total Visitors: ", new Vector2(470, 350), Color.White);


                                         spriteBatch.DrawString(Assets.Font_13, "Upgrade level: " + ((int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingUpgrade + 1), new Vector2(470, 400), Color.White);
                                     }

                                     // Service and office buildings show the same seat, trash and
                                     // deterioration rows as the message building, but without
                                     // revenue or client.
                                     if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Service || MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingType == Generals.BuildingTypes.Office)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Upgrade level: " + ((int)MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].BuildingUpgrade + 1), new Vector2(470, 400), Color.White);
                                         spriteBatch.DrawString(Assets.Font_13, "Upgrade level: ", new Vector2(470, 400), Color.White);

                                         int freeSeats = 4;

                                         for (int l = 0; l < 4; l++)
                                         {
                                             if (MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Workstations[l].Occupied)
                                                 freeSeats--;
                                         }

                                         spriteBatch.DrawString(Assets.Font_13, "Free Seats: " + freeSeats, new Vector2(470, 425), Color.White);
                                         spriteBatch.DrawString(Assets.Font_13, "Free Seats: ", new Vector2(470, 425), Color.White);

                                         int trashPercent = 0;

                                         float trashShare = 0;

                                         for (int i2 = 0; i2 < 4; i2++)
                                         {
                                             trashShare += MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Workstations[i2].TrashAmount;
                                         }

                                         trashShare /= 44f;

                                         trashPercent = (int)(trashShare * 100);

                                         int deteriorationPercent = 0;

                                         deteriorationPercent = (int)(MyCallcenter.MyBuildings[GameProperties.Show_Index[0]].Deteriorate * 100);

                                         spriteBatch.DrawString(Assets.Font_13, "Trash: " + trashPercent + "%", new Vector2(470, 450), Color.White);

                                         spriteBatch.DrawString(Assets.Font_13, "Deterioration: " + deteriorationPercent + "%", new Vector2(470, 475), Color.White);
                                     }
                                 }

                                 // The worker panel adds a Close button, an away overlay, a
                                 // one-line status and a menu of pages. The page shown is chosen
                                 // by Generals.Properties_MenuIndex.
                                 if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Worker)
                                 {
                                     DrawSingleHudButton(spriteBatch, "Close");

                                     // The away image appears unless the worker is in
                                     // Work_Working, Working or Work_Idle.
                                     if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerState != Generals.WorkerStates.Work_Working
                                    && MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerState != Generals.WorkerStates.Working
                                    && MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerState != Generals.WorkerStates.Work_Idle)
                                     {
                                         spriteBatch.Draw(Assets.Properties_Worker_Away, new Vector2(504, 145), Color.White);
                                     }

                                     // Only one status line is shown, checked in this order:
                                     // fired, resigned, then sleeping with its vacation or sick
                                     // sub-cases, then sanitary, lunch or recreation. Other states
                                     // show no line.
                                     if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Fired == true)
                                     {
                                         Generals.DrawStringOutlined(spriteBatch, new Vector2(800, 165), MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name + " has been fired", Assets.Font_14, true);
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Quitted == true)
                                     {
                                         Generals.DrawStringOutlined(spriteBatch, new Vector2(800, 165), MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name + " has resigned", Assets.Font_14, true);
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerState == Generals.WorkerStates.Sleeping)
                                     {
                                         // VacationDays is checked before
                                         // Day_Absence_Vacation_Duration. Whichever positive value
                                         // is found first is the count printed.
                                         if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].VacationDays > 0)
                                         {
                                             Generals.DrawStringOutlined(spriteBatch, new Vector2(800, 165), MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name + " is on vacation" + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].VacationDays + " more days", Assets.Font_14, true);
                                         }
                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Day_Absence_Vacation_Duration > 0)
                                         {
                                             Generals.DrawStringOutlined(spriteBatch, new Vector2(800, 165), MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name + " is on vacation" + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Day_Absence_Vacation_Duration + " more days", Assets.Font_14, true);
                                         }
                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Day_Absence_Sick_Duration > 0)
                                         {
                                             Generals.DrawStringOutlined(spriteBatch, new Vector2(800, 165), MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name + " is home sick", Assets.Font_14, true);
                                         }
                                         else
                                         {
                                             Generals.DrawStringOutlined(spriteBatch, new Vector2(800, 165), MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name + " is at home", Assets.Font_14, true);
                                         }
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerState == Generals.WorkerStates.Sanitary)
                                     {
                                         Generals.DrawStringOutlined(spriteBatch, new Vector2(800, 165), MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name + " is in sanitary facilities", Assets.Font_14, true);
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerState == Generals.WorkerStates.Lunching)
                                     {
                                         Generals.DrawStringOutlined(spriteBatch, new Vector2(800, 165), MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name + " is taking a lunch break", Assets.Font_14, true);
                                     }
                                     else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerState == Generals.WorkerStates.Recreation)
                                     {
                                         Generals.DrawStringOutlined(spriteBatch, new Vector2(800, 165), MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name + " is in recreational facilities", Assets.Font_14, true);
                                     }

                                     spriteBatch.Draw(Assets.ShowProperties_Background_Worker, new Vector2(500, 200), Color.White);

                                     // Each menu entry is highlighted when it is the open page or
                                     // the hovered one. Entries are 45 px apart from Y 250 and are
                                     // sized at 80% of the button texture.
                                     for (int i = 0; i < Generals.Properties_Menu_Worker.Count(); i++)
                                     {
                                         if (i == Generals.Properties_MenuIndex || i == GameProperties.MenuTmpIndex)
                                         {
                                             spriteBatch.Draw(Assets.inGameMenuTextures[2], new Rectangle(530, 250 + i * 45, (int)(Assets.inGameMenuTextures[1].Width * 0.8f), (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), Color.White);
                                             spriteBatch.DrawString(Assets.Font_12, Generals.Properties_Menu_Worker[i], new Vector2(560, 260 + i * 45), Color.Black);
                                         }
                                         else
                                         {
                                             spriteBatch.Draw(Assets.inGameMenuTextures[1], new Rectangle(530, 250 + i * 45, (int)(Assets.inGameMenuTextures[1].Width * 0.8f), (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), Color.White);
                                             spriteBatch.DrawString(Assets.Font_12, Generals.Properties_Menu_Worker[i], new Vector2(560, 260 + i * 45), Color.Yellow);
                                         }
                                     }

                                     // The open page's name is drawn as an outlined title centered
                                     // on X 910.
                                     Generals.DrawStringOutlined(spriteBatch, new Vector2(910, 225), Generals.Properties_Menu_Worker[Generals.Properties_MenuIndex], Assets.Font_16, true);

                                     if (Generals.Properties_MenuIndex == 0)
                                     {
                                         // The title comes from the shop item name at the worker's
                                         // category (X) and item (Y). GetCategoryAndItem() is
                                         // called twice, once for each coordinate.
                                         string workerTitle = ShopMenu.ShopName_Items[(int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].GetCategoryAndItem().X][(int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].GetCategoryAndItem().Y];

                                         // The Replace calls expand the short prefixes. "IB ", "OB
                                         // " and "BO " need the trailing space, while "L2" is
                                         // replaced wherever it occurs.
                                         workerTitle = workerTitle.Replace("IB ", "Inbound ").Replace("OB ", "Outbound ").Replace("BO ", "Backoffice ").Replace("L2", "Second Line");

                                         spriteBatch.DrawString(Assets.Font_14, workerTitle, new Vector2(910 - Assets.Font_14.MeasureString(workerTitle).X / 2, 270), Color.White);

                                         int educationLevel = (int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerUpgrade;




                                         spriteBatch.DrawString(Assets.Font_13, "Name: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Name, new Vector2(780, 300), Color.White);

                                         spriteBatch.DrawString(Assets.Font_13, "Employed days: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_EmployedForDays, new Vector2(780, 325), Color.White);

                                         spriteBatch.DrawString(Assets.Font_14, "Education levels", new Vector2(780, 480), Color.Yellow);




                                         // Each worker type sets Edu_ID to its row in the
                                         // education tables, and operational staff also show their
                                         // counters. A type not matched here leaves Edu_ID at its
                                         // previous value. The upgrade screen reads the value
                                         // written here.
                                         if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_CallCenterAgent)
                                         {
                                             GameProperties.Edu_ID = 0;



                                             spriteBatch.DrawString(Assets.Font_13, "Income today: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_EarningsToday, new Vector2(780, 350), Color.White);

                                             spriteBatch.DrawString(Assets.Font_13, "Income total: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_EarningsLifetime, new Vector2(780, 375), Color.White);
                                         }

                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_TelemarketingAgent)
                                         {
                                             GameProperties.Edu_ID = 1;



                                             spriteBatch.DrawString(Assets.Font_13, "Income today: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_EarningsToday, new Vector2(780, 350), Color.White);

                                             spriteBatch.DrawString(Assets.Font_13, "Income total: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_EarningsLifetime, new Vector2(780, 375), Color.White);
                                         }

                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_BackofficeAgent)
                                         {
                                             GameProperties.Edu_ID = 2;



                                             spriteBatch.DrawString(Assets.Font_13, "Income today: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_EarningsToday, new Vector2(780, 350), Color.White);

                                             spriteBatch.DrawString(Assets.Font_13, "Income total: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_EarningsLifetime, new Vector2(780, 375), Color.White);
                                         }

                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_SecondLine)
                                         {
                                             GameProperties.Edu_ID = 11;


                                             spriteBatch.DrawString(Assets.Font_13, "Calls today: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Today, new Vector2(780, 350), Color.White);
                                             spriteBatch.DrawString(Assets.Font_13, "Calls total: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Lifetime, new Vector2(780, 375), Color.White);
                                         }
                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_Coach)
                                         {
                                             GameProperties.Edu_ID = 3;



                                             spriteBatch.DrawString(Assets.Font_13, "Coached today: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Today, new Vector2(780, 350), Color.White);
                                             spriteBatch.DrawString(Assets.Font_13, "Coached total: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Lifetime, new Vector2(780, 375), Color.White);

                                         }
                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OperationalStaff_Manager)
                                         {
                                             GameProperties.Edu_ID = 4;



                                             spriteBatch.DrawString(Assets.Font_13, "Monitored today: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Today, new Vector2(780, 350), Color.White);
                                             spriteBatch.DrawString(Assets.Font_13, "Monitored total: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Lifetime, new Vector2(780, 375), Color.White);
                                         }
                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.ServiceStaff_IT)
                                         {
                                             GameProperties.Edu_ID = 5;



                                             spriteBatch.DrawString(Assets.Font_13, "CPU's fixed today: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Today, new Vector2(780, 350), Color.White);
                                             spriteBatch.DrawString(Assets.Font_13, "CPU's fixed total: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Lifetime, new Vector2(780, 375), Color.White);
                                         }
                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.ServiceStaff_Janitor)
                                         {
                                             GameProperties.Edu_ID = 6;



                                             spriteBatch.DrawString(Assets.Font_13, "Cleaned today: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Today, new Vector2(780, 350), Color.White);
                                             spriteBatch.DrawString(Assets.Font_13, "Cleaned total: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Lifetime, new Vector2(780, 375), Color.White);
                                         }
                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OfficeStaff_AccountManager)
                                         {
                                             GameProperties.Edu_ID = 7;



                                             // The deal interval is 18 days, or 2 days when
                                             // Generals.GetTopClientIndex() is 1. The days left
                                             // are the remaining hours divided by 24 and
                                             // truncated. Example: 18 days and 100 elapsed hours
                                             // give (432 - 100) / 24 = 13.
                                             int dealIntervalDays = 18;

                                             if (Generals.GetTopClientIndex() == 1)
                                             {
                                                 dealIntervalDays = 2;
                                             }

                                             int dealIntervalHours = dealIntervalDays * 24;

                                             int daysLeft = (dealIntervalHours - MyCallcenter.AccountManager_Timer_Hours) / 24;

                                             spriteBatch.DrawString(Assets.Font_13, "Next Deal: ~" + daysLeft + " days", new Vector2(780, 350), Color.White);
                                         }
                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OfficeStaff_HumanResources)
                                         {
                                             GameProperties.Edu_ID = 8;
                                         }
                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.ServiceStaff_Handyman)
                                         {
                                             GameProperties.Edu_ID = 10;



                                             spriteBatch.DrawString(Assets.Font_13, "Repairs today: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Today, new Vector2(780, 350), Color.White);
                                             spriteBatch.DrawString(Assets.Font_13, "Repairs total: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_WorkedOn_Lifetime, new Vector2(780, 375), Color.White);
                                         }
                                         else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].WorkerType == Generals.WorkerType.OfficeStaff_ProjectManager)
                                         {
                                             GameProperties.Edu_ID = 9;

                                             // If the elapsed whole days do not exceed the last
                                             // entry of Unlockables.Days, the first entry greater
                                             // than them sets the remaining days. Example: entries
                                             // 5, 10, 20 and 170 hours (7 days) give 10 - 7 = 3.
                                             // If the elapsed days equal the last entry, no entry
                                             // is greater and 0 is shown.
                                             if (MyCallcenter.ProjectManager_Timer_Hours / 24 <= Unlockables.Days[Unlockables.Days.Count() - 1])
                                             {
                                                 int daysLeft = 0;

                                                 for (int i = 0; i < Unlockables.Days.Count(); i++)
                                                 {
                                                     if (MyCallcenter.ProjectManager_Timer_Hours / 24 < Unlockables.Days[i])
                                                     {
                                                         daysLeft = Unlockables.Days[i] - MyCallcenter.ProjectManager_Timer_Hours / 24;
                                                         break;
                                                     }
                                                 }

                                                 spriteBatch.DrawString(Assets.Font_13, "Next Unlock: ~" + daysLeft + " days", new Vector2(780, 350), Color.White);
                                             }
                                             else
                                             {
                                                 spriteBatch.DrawString(Assets.Font_13, "Everything is unlocked.", new Vector2(780, 350), Color.White);
                                             }
                                         }






                                         // Class names are listed for levels 0 up to the worker's
                                         // level, capped at three rows. Example: level 1 lists
                                         // columns 0 and 1.
                                         if (educationLevel >= 0)
                                         {
                                             spriteBatch.DrawString(Assets.Font_13, Generals.EducationNames[GameProperties.Edu_ID, 0], new Vector2(780, 505), Color.White);
                                         }

                                         if (educationLevel >= 1)
                                         {
                                             spriteBatch.DrawString(Assets.Font_13, Generals.EducationNames[GameProperties.Edu_ID, 1], new Vector2(780, 530), Color.White);
                                         }

                                         if (educationLevel >= 2)
                                         {
                                             spriteBatch.DrawString(Assets.Font_13, Generals.EducationNames[GameProperties.Edu_ID, 2], new Vector2(780, 555), Color.White);
                                         }

                                         // Lifetime cost is cast to int, which drops any fraction.
                                         spriteBatch.DrawString(Assets.Font_13, "Cost total: " + (int)MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Stats_CostLifetime, new Vector2(780, 400), Color.White);

                                         spriteBatch.DrawString(Assets.Font_13, "Revenue: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].GetRevenue(), new Vector2(780, 425), Color.White);



                                         spriteBatch.DrawString(Assets.Font_13, "Mood: ", new Vector2(780, 450), Color.White);
                                         spriteBatch.Draw(Assets.MoodMeter[0], new Vector2(850, 452), Color.White);
                                         // The mood fill is 200 times Mood pixels wide, cropped
                                         // from its source. Example: a mood of 0.4 gives 80 px.
                                         spriteBatch.Draw(Assets.MoodMeter[1], new Rectangle(853, 455, (int)(200 * MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Mood), 15), new Rectangle(0, 0, (int)(200 * MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Mood), 15), Color.White);
                                     }


                                     if (Generals.Properties_MenuIndex == 1)
                                     {
                                         // Thoughts are walked from last to first, but each is
                                         // placed by its own index at 270 + 20i. The screen order
                                         // therefore follows the list order. Positive mood is
                                         // green, negative is tomato, and zero is white.
                                         for (int i = MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].ThoughtList.Count - 1; i >= 0; i--)
                                         {
                                             if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].ThoughtList[i].Mood > 0)
                                             {
                                                 spriteBatch.DrawString(Assets.Font_13, MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].ThoughtList[i].ThoughtText, new Vector2(780, 270 + 20 * i), Color.LightGreen);
                                             }
                                             else if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].ThoughtList[i].Mood < 0)
                                             {
                                                 spriteBatch.DrawString(Assets.Font_13, MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].ThoughtList[i].ThoughtText, new Vector2(780, 270 + 20 * i), Color.Tomato);
                                             }
                                             else
                                             {
                                                 spriteBatch.DrawString(Assets.Font_13, MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].ThoughtList[i].ThoughtText, new Vector2(780, 270 + 20 * i), Color.White);
                                             }
                                         }
                                     }

                                     // The schedule page explains rescheduling only when
                                     // MyCallcenter.HasHR is true. It lists the current times,
                                     // drawn with the label overlay.
                                     if (Generals.Properties_MenuIndex == 2)
                                     {
                                         if (MyCallcenter.HasHR)
                                         {
                                             spriteBatch.DrawString(Assets.Font_13, "You can change your \nemployees schedule to \nbetter fit the business.\nAll changes takes effect \nfrom tomorrow.", new Vector2(780, 270), Color.White);
                                         }
                                         else
                                         {
                                             spriteBatch.DrawString(Assets.Font_13, "You can not change any\nschedules unless you\nhave Human Resources\nstaff hired also.", new Vector2(780, 270), Color.Tomato);
                                         }

                                         spriteBatch.DrawString(Assets.Font_13, "Shift start: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_StartWork.TimeOfDay, new Vector2(780, 410), Color.White);
                                         spriteBatch.DrawString(Assets.Font_13, "Shift end: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_EndsWork.TimeOfDay, new Vector2(780, 440), Color.White);
                                         spriteBatch.DrawString(Assets.Font_13, "Lunch time: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Time_LunchTime.TimeOfDay, new Vector2(780, 470), Color.White);
                                         spriteBatch.DrawString(Assets.Font_13, "Lunch duration: " + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Duration_Lunch + "min", new Vector2(780, 500), Color.White);

                                         spriteBatch.DrawString(Assets.Font_13, "Shift start: ", new Vector2(780, 410), Color.Yellow);
                                         spriteBatch.DrawString(Assets.Font_13, "Shift end: ", new Vector2(780, 440), Color.Yellow);
                                         spriteBatch.DrawString(Assets.Font_13, "Lunch time: ", new Vector2(780, 470), Color.Yellow);
                                         spriteBatch.DrawString(Assets.Font_13, "Lunch duration: ", new Vector2(780, 500), Color.Yellow);

                                         // A non-zero Schedule_Change means a change is pending,
                                         // so the panel adds a yellow note saying changes are set
                                         // for tomorrow.
                                         if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Schedule_Change != 0)
                                         {
                                             spriteBatch.DrawString(Assets.Font_13, "Schedule changes are \nset for tomorrow!", new Vector2(780, 540), Color.Yellow);
                                         }
                                     }

                                     if (Generals.Properties_MenuIndex == 3)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Is your employee in a bad \nmood? \nYou can affect your \nemployees mood by \nchanging the salary.\nAll changes takes effect \nfrom tomorrow.", new Vector2(780, 270), Color.White);
                                         spriteBatch.DrawString(Assets.Font_13, "Salary: $" + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_Total(), new Vector2(780, 450), Color.White);
                                         spriteBatch.DrawString(Assets.Font_13, "Salary: ", new Vector2(780, 450), Color.Yellow);

                                         // Tomorrow's salary is shown only when Salary_Change is
                                         // non-zero. It is the current Salary_Total() plus
                                         // Salary_Change.
                                         if (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_Change != 0)
                                         {
                                             spriteBatch.DrawString(Assets.Font_13, "Salary tomorrow: $" + (MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_Total() + MyCallcenter.MyWorkers[GameProperties.Show_Index[0]].Salary_Change), new Vector2(780, 480), Color.White);
                                             spriteBatch.DrawString(Assets.Font_13, "Salary tomorrow: ", new Vector2(780, 480), Color.Yellow);
                                         }
                                     }

                                     // Pages 4 to 6 show fixed explanation text only.
                                     if (Generals.Properties_MenuIndex == 4)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Move your employee to \nanother workstation.\n\nIf you move your \nemployee to a building \nconnected to another \nClient, then your \nemployee will start \nworking with that Client.", new Vector2(780, 270), Color.White);
                                     }

                                     if (Generals.Properties_MenuIndex == 5)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Give your employee some \ntime to recover from \nworking so hard. \n\nWith 3 days paid vacation, \nyour employee will be \nback at work with a \nperfect mood!", new Vector2(780, 270), Color.White);
                                     }

                                     if (Generals.Properties_MenuIndex == 6)
                                     {
                                         spriteBatch.DrawString(Assets.Font_13, "Tired of your employee?\nNot performing enough?\n\nFire him/her to free this \nworkstation so you can \nhire a new one!", new Vector2(780, 270), Color.White);
                                     }
                                 }
                             }
                             catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D17", 2, false, true, "Error", Generals.WorkerType.None); }
                             // Transport property panels share this try, and a failure is reported
                             // as D18. Each object type is indexed through Show_Index[0] into its
                             // own list.
                             try
                             {
                                 if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Elevator)
                                 {
                                     spriteBatch.Draw(Assets.ShowProperties_Background_Misc, new Vector2(640 - Assets.ShowProperties_Background_Misc.Width / 2, 360 - Assets.ShowProperties_Background_Misc.Height / 2), Color.White);

                                     spriteBatch.DrawString(Assets.Font_14, "Elevator", new Vector2(640 - Assets.Font_14.MeasureString("Elevator").X / 2, 275), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Cars: " + MyCallcenter.MyElevators[GameProperties.Show_Index[0]].CartList.Count, new Vector2(470, 300), Color.White);

                                     // Current and maximum passengers are summed over every car in
                                     // CartList.
                                     int currentPassengers = 0;
                                     int maxPassengers = 0;

                                     for (int i = 0; i < MyCallcenter.MyElevators[GameProperties.Show_Index[0]].CartList.Count; i++)
                                     {
                                         currentPassengers += MyCallcenter.MyElevators[GameProperties.Show_Index[0]].CartList[i].PassengerList.Count;
                                         maxPassengers += MyCallcenter.MyElevators[GameProperties.Show_Index[0]].CartList[i].MaxPassengers;
                                     }

                                     spriteBatch.DrawString(Assets.Font_13, "Max Passengers: " + maxPassengers, new Vector2(470, 325), Color.White);

                                     // The per-car maximum is read from the first car only.
                                     spriteBatch.DrawString(Assets.Font_13, "Max Passengers per car: " + MyCallcenter.MyElevators[GameProperties.Show_Index[0]].CartList[0].MaxPassengers, new Vector2(470, 350), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Current Passengers: " + currentPassengers, new Vector2(470, 375), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Total Passengers: " + MyCallcenter.MyElevators[GameProperties.Show_Index[0]].TotalPassengers, new Vector2(470, 400), Color.White);

                                     spriteBatch.DrawString(Assets.Font_13, "Upgrade Level: " + ((int)MyCallcenter.MyElevators[GameProperties.Show_Index[0]].Upgrades + 1), new Vector2(470, 450), Color.White);


                                 }

                                 // The flow tube panel shows current and total passengers and its
                                 // one-based upgrade level.
                                 if (GameProperties.Show_ObjectType == Generals.ObjectTypes.FlowTube)
                                 {
                                     spriteBatch.Draw(Assets.ShowProperties_Background_Misc, new Vector2(640 - Assets.ShowProperties_Background_Misc.Width / 2, 360 - Assets.ShowProperties_Background_Misc.Height / 2), Color.White);

                                     spriteBatch.DrawString(Assets.Font_14, "FlowTube", new Vector2(640 - Assets.Font_14.MeasureString("FlowTube").X / 2, 275), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Current Passengers: " + MyCallcenter.MyFlowTubes[GameProperties.Show_Index[0]].PassengerCount(), new Vector2(470, 325), Color.White);

                                     spriteBatch.DrawString(Assets.Font_13, "Total Passengers: " + MyCallcenter.MyFlowTubes[GameProperties.Show_Index[0]].TotalPassengers, new Vector2(470, 350), Color.White);

                                     spriteBatch.DrawString(Assets.Font_13, "Upgrade Level: " + ((int)MyCallcenter.MyFlowTubes[GameProperties.Show_Index[0]].Upgrade + 1), new Vector2(470, 400), Color.White);
                                 }

                                 // The teleport panel shows the count of PassengerIndexList
                                 // entries as queued teleportings, plus total passengers and its
                                 // level.
                                 if (GameProperties.Show_ObjectType == Generals.ObjectTypes.Teleport)
                                 {
                                     spriteBatch.Draw(Assets.ShowProperties_Background_Misc, new Vector2(640 - Assets.ShowProperties_Background_Misc.Width / 2, 360 - Assets.ShowProperties_Background_Misc.Height / 2), Color.White);

                                     spriteBatch.DrawString(Assets.Font_14, "Teleport", new Vector2(640 - Assets.Font_14.MeasureString("Teleport").X / 2, 275), Color.White);
                                     spriteBatch.DrawString(Assets.Font_13, "Queued Teleportings: " + MyCallcenter.MyTeleports[GameProperties.Show_Index[0]].PassengerIndexList.Count, new Vector2(470, 325), Color.White);

                                     spriteBatch.DrawString(Assets.Font_13, "Total Passengers: " + MyCallcenter.MyTeleports[GameProperties.Show_Index[0]].TotalPassengers, new Vector2(470, 350), Color.White);

                                     spriteBatch.DrawString(Assets.Font_13, "Upgrade Level: " + ((int)MyCallcenter.MyTeleports[GameProperties.Show_Index[0]].Upgrade + 1), new Vector2(470, 375), Color.White);
                                 }
                             }
                             catch (Exception) { GameProperties.ResetStuff(); Messages.AddMessage("Recover", "Smooth Operators has tried to recover from a potential error.\n\nPlease contact us by email\nsupport@studio.example\n\nError code: D18", 2, false, true, "Error", Generals.WorkerType.None); }
                         }
                         #endregion
                         #region Fade
                         // FadeAlpha drops by 0.0175 each drawn frame unless CallCenterIsFading is
                         // set. A full fade from 1 reaches 0 in about 58 frames.
                         if (GameProperties.FadeAlpha > 0)
                         {
                             if (!GameProperties.CallCenterIsFading)
                             {
                                 GameProperties.FadeAlpha -= 0.0175f;
                             }

                             // A black quad covers the full 1280x720 screen at FadeAlpha. The
                             // loading and saving images fade with it when Menu.isLoading or
                             // QuitSave is set.
                             spriteBatch.Draw(Assets.Black, new Rectangle(0, 0, 1280, 720), Color.White * GameProperties.FadeAlpha);

                             if (Menu.isLoading)
                             {
                                 spriteBatch.Draw(Assets.Loading, new Vector2(640 - Assets.Loading.Width / 2, 360 - Assets.Loading.Height / 2), Color.White * GameProperties.FadeAlpha);
                             }

                             if (GameProperties.QuitSave)
                             {
                                 spriteBatch.Draw(Assets.Saving, new Vector2(640 - Assets.Saving.Width / 2, 360 - Assets.Saving.Height / 2), Color.White * GameProperties.FadeAlpha);
                             }
                         }
                         #endregion

                         // Closes the HUD batch opened before the main HUD. Every section since
                         // then has drawn into it.
                         spriteBatch.End();



                         #region inGameMenu

                         // The in-game menu is drawn while no batch of this method is open, after
                         // the HUD and before the cursor.
                         if (GameProperties.PlayState == Generals.PlayStates.inGameMenu)
                         {
                             inGameMenu.Draw(spriteBatch);
                         }



                         #endregion
                         // The cursor gets its own last batch, so it is drawn above the in-game
                         // menu and every HUD element.
                         spriteBatch.Begin();
                         #region MouseDraw
                         if (GameProperties.PlayState == Generals.PlayStates.BirdSniper)
                         {
                             // The sniper scope is centered on the mouse position, using its width
                             // for both the X and the Y offset.
                             spriteBatch.Draw(Assets.SniperScope, new Vector2(Mouse.GetState().X - Assets.SniperScope.Width / 2, Mouse.GetState().Y - Assets.SniperScope.Width / 2), null, Color.White);
                         }
                         else
                         {
                             // In every other state the cursor is a 35x35 white block with its
                             // top-left corner at the mouse position.
                             spriteBatch.Draw(Assets.WhiteBlock, new Rectangle(Mouse.GetState().X, Mouse.GetState().Y, 35, 35), null, Color.White);
                         }
                         #endregion
                         spriteBatch.End();

                     }

                     // In the menu game state only Menu.Draw runs, on the cornflower blue clear.
                     if (GameProperties.GameState == Generals.GameStates.Menu)
                     {
                         Menu.Draw(spriteBatch);
                     }
                 }
             }
             catch (Exception)
             {
                 // Resets shared state after any uncaught drawing exception. Unlike the inner
                 // catches, it queues no message.
                 GameProperties.ResetStuff();
                 try
                 {
                     // Ends a batch that may have been left open. When none is open, End throws,
                     // and that exception is swallowed here.
                     spriteBatch.End();
                 }
                 catch (Exception)
                 {
                 }
             }
            // Runs after the try/catch, so it is reached on every frame.
            base.Draw(gameTime);
            }

            /// <summary>
            /// Same button as PCButtons.DrawSingleHudButton (ID 10), inside the open HUD batch.
            /// </summary>
            void DrawSingleHudButton(SpriteBatch spriteBatch, string Text)
            {
                // Forwards to PCButtons.DrawSingleHudButton, so the local calls and the direct
                // PCButtons calls draw the same button.
                PCButtons.DrawSingleHudButton(spriteBatch, Text);
            }

            /// <summary>
            /// The vacation-request (ID 90) and HR-report (ID 91) buttons whose hit areas Update
            /// registers while playing. They slide off to the right with Hud_Offset, and the HR
            /// button blinks while BlinkHRButton is set.
            /// </summary>
            void DrawRequestHuds(SpriteBatch spriteBatch)
            {
                // The buttons slide right by three times Hud_Offset. Example: a Hud_Offset of 20
                // puts them at X 1110.
                int x = 1050 + (int)(GameProperties.Hud_Offset * 3);

                // The HR button is highlighted when hovered, or while blinking during the first
                // 250 ms of each 500 ms of BlinkHRTimer. Example: 1320 ms gives 320 % 500 = 320,
                // so it is drawn unhighlighted.
                if (GameProperties.MenuTmpIndex == 91 || (GameProperties.BlinkHRButton && GameProperties.BlinkHRTimer.TotalMilliseconds % 500 < 250))
                {
                    spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(x, 95, 300, 57), Color.White);
                    spriteBatch.DrawString(Assets.Font_13, "HR Report: " + MyCallcenter.MyAbsences.Count, new Vector2(x + 20, 112), Color.Black);
                }
                else
                {
                    spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(x, 95, 300, 57), Color.White);
                    spriteBatch.DrawString(Assets.Font_13, "HR Report: " + MyCallcenter.MyAbsences.Count, new Vector2(x + 20, 112), Color.Yellow);
                }

                // The vacation request button sits 55 px below the HR button. It is highlighted
                // only on hover and shows the count of MyVacationRequests.
                if (GameProperties.MenuTmpIndex == 90)
                {
                    spriteBatch.Draw(Assets.ShopMenu_Textures[3], new Rectangle(x, 150, 300, 57), Color.White);
                    spriteBatch.DrawString(Assets.Font_13, "Vacation Requests: " + MyCallcenter.MyVacationRequests.Count, new Vector2(x + 20, 167), Color.Black);
                }
                else
                {
                    spriteBatch.Draw(Assets.ShopMenu_Textures[2], new Rectangle(x, 150, 300, 57), Color.White);
                    spriteBatch.DrawString(Assets.Font_13, "Vacation Requests: " + MyCallcenter.MyVacationRequests.Count, new Vector2(x + 20, 167), Color.Yellow);
                }
            }

            /// <summary>
            /// The client list and the selected client's prices, volumes and campaign, inside the
            /// open HUD batch. Rows sit on the hit areas Update registers (325, 210 + 45i, up to 7)
            /// from MenuScrollOffset on; the contract screens set that offset below 0 to put the
            /// client on the last row, so rows before slot 0 stay empty.
            /// </summary>
            void DrawClientViewer(SpriteBatch spriteBatch, bool choosing)
            {
                // The background is centered on the screen. Every row and column below uses fixed
                // screen coordinates that assume this layout.
                spriteBatch.Draw(Assets.ChooseClient_Background, new Vector2(640 - Assets.ChooseClient_Background.Width / 2, 360 - Assets.ChooseClient_Background.Height / 2), Color.White);

                // The title defaults to My Clients. Choosing overrides every state, and otherwise
                // each contract state supplies its own title.
                string title = "My Clients";
                if (choosing)
                {
                    title = "Choose Client";
                }
                else if (GameProperties.PlayState == Generals.PlayStates.ShowNewContract)
                {
                    title = "New Client!";
                }
                else if (GameProperties.PlayState == Generals.PlayStates.ShowExtendedContract)
                {
                    title = "Extended Contract!";
                }
                else if (GameProperties.PlayState == Generals.PlayStates.ShowFirstContract)
                {
                    title = "Your first Client";
                }
                Generals.DrawStringOutlined(spriteBatch, new Vector2(640, 160), title, Assets.Font_16, true);

                // Seven rows map to client c = i + MenuScrollOffset. Only values of c from 0 up to
                // GetTopClientIndex() - 1 are drawn. Example: an offset of -6 shows client 0 on
                // row 6 and leaves rows 0 to 5 empty.
                for (int i = 0; i < 7; i++)
                {
                    int c = i + GameProperties.MenuScrollOffset;

                    if (c >= 0 && c < Generals.GetTopClientIndex())
                    {
                        // A row is highlighted when its client index equals MenuTmpIndex or
                        // ChoseClientIndex. Unlike the list screens, this compares list indices,
                        // not row positions.
                        if (c == GameProperties.MenuTmpIndex || c == GameProperties.ChoseClientIndex)
                        {
                            spriteBatch.Draw(Assets.inGameMenuTextures[2], new Rectangle(325, 210 + i * 45, 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), Color.White);
                            spriteBatch.DrawString(Assets.Font_12, MyCallcenter.MyClients[c].ClientName, new Vector2(355, 220 + i * 45), Color.Black);
                        }
                        else
                        {
                            spriteBatch.Draw(Assets.inGameMenuTextures[1], new Rectangle(325, 210 + i * 45, 280, (int)(Assets.inGameMenuTextures[1].Height * 0.8f)), Color.White);
                            spriteBatch.DrawString(Assets.Font_12, MyCallcenter.MyClients[c].ClientName, new Vector2(355, 220 + i * 45), Color.Yellow);
                        }
                    }
                }

                // Stats[0] is today: Baseline is the daily volume, Offered what is still open.
                ClientItem client = MyCallcenter.MyClients[GameProperties.ChoseClientIndex];
                StatsObject stats = client.Stats[0];

                // The detail columns are labels at X 650, prices at 770, daily baseline at 845 and
                // open volume at 925. The newline-separated rows line up across columns.
                Generals.DrawStringOutlined(spriteBatch, new Vector2(650, 210), client.ClientName, Assets.Font_16, false);
                spriteBatch.DrawString(Assets.Font_13, "\nInbound\nOutbound\nBackoffice", new Vector2(650, 260), Color.White);
                spriteBatch.DrawString(Assets.Font_13, "Price\n$" + client.Price_IB + "\n$" + client.Price_OB + "\n$" + client.Price_BO, new Vector2(770, 260), Color.Yellow);
                spriteBatch.DrawString(Assets.Font_13, "Daily\n" + stats.Baseline_Inbound + "\n" + stats.Baseline_Outbound + "\n" + stats.Baseline_Backoffice, new Vector2(845, 260), Color.Yellow);
                spriteBatch.DrawString(Assets.Font_13, "Open\n" + stats.Offered_Inbound + "\n" + stats.Offered_Outbound + "\n" + stats.Offered_Backoffice, new Vector2(925, 260), Color.Yellow);

                // A campaign is shown from its announcement at 22:00 on.
                if (client.MyCampaign != null && client.MyCampaign.IsAnnounced)
                {
                    // Shows the campaign's days left, the inbound, outbound and backoffice volumes
                    // separated by slashes, and the bonus or penalty, all in light green.
                    spriteBatch.DrawString(Assets.Font_13, "Campaign: " + client.MyCampaign.DaysLeft + " days left\nVolumes: " + client.MyCampaign.IB_Volume + " / " + client.MyCampaign.OB_Volume + " / " + client.MyCampaign.BO_Volume + "\nBonus/Penalty: $" + client.MyCampaign.BonusPenalty, new Vector2(650, 380), Color.LightGreen);
                }
                else
                {
                    spriteBatch.DrawString(Assets.Font_13, "No campaign running", new Vector2(650, 380), Color.White);
                }
            }
      }
}
