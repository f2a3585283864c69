-- The tables of the game server's database that the display reads and writes (Brain.cs).
-- Column types follow Brain's casts: INT UNSIGNED reads as uint, INT as int.
CREATE TABLE users (
  user_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  user_name VARCHAR(100) NOT NULL,
  last_ip_address VARCHAR(45) NOT NULL DEFAULT '',
  role VARCHAR(30) NOT NULL,
  is_login INT NOT NULL DEFAULT 0
);
CREATE TABLE games (
  game_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  title VARCHAR(200) NOT NULL DEFAULT '',
  time_limit INT UNSIGNED NOT NULL
);
CREATE TABLE game_timers (
  game_id INT UNSIGNED NOT NULL PRIMARY KEY,
  start_timer INT UNSIGNED NOT NULL
);
CREATE TABLE game_sessions (
  game_session_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  game_id INT UNSIGNED NOT NULL,
  status VARCHAR(20) NOT NULL,
  created_by INT UNSIGNED NOT NULL,
  `key` VARCHAR(20) NOT NULL,
  created_at INT UNSIGNED NOT NULL,
  started_at INT NOT NULL DEFAULT 0,
  buzzer_user_id INT UNSIGNED NOT NULL DEFAULT 0,
  buzzer_available INT UNSIGNED NOT NULL DEFAULT 0
);
CREATE TABLE session_participants (
  participant_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  session_id INT UNSIGNED NOT NULL,
  name VARCHAR(100) NOT NULL,
  score INT NOT NULL DEFAULT 0,
  status VARCHAR(20) NOT NULL
);
CREATE TABLE session_questions (
  session_question_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  session_id INT UNSIGNED NOT NULL,
  game_id INT UNSIGNED NOT NULL,
  title TEXT NOT NULL,
  type VARCHAR(20) NOT NULL,
  sort_order INT NOT NULL,
  current INT NOT NULL DEFAULT 0,
  passed INT NOT NULL DEFAULT 0
);
CREATE TABLE session_question_options (
  option_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  session_question_id INT UNSIGNED NOT NULL,
  title VARCHAR(200) NOT NULL
);
CREATE TABLE session_question_photos (
  photo_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  session_question_id INT NOT NULL,
  game_id INT UNSIGNED NOT NULL,
  image VARCHAR(200) NOT NULL
);
CREATE TABLE session_allow_typed_answers (
  session_question_id INT UNSIGNED NOT NULL PRIMARY KEY
);
CREATE TABLE session_wager_info (
  session_question_id INT UNSIGNED NOT NULL PRIMARY KEY
);
CREATE TABLE participant_wager (
  session_participant_id INT UNSIGNED NOT NULL,
  session_question_id INT UNSIGNED NOT NULL,
  wager INT NOT NULL
);
CREATE TABLE participant_answers (
  answer_id INT UNSIGNED NOT NULL AUTO_INCREMENT PRIMARY KEY,
  session_participant_id INT UNSIGNED NOT NULL,
  session_id INT UNSIGNED NOT NULL,
  question_id INT UNSIGNED NOT NULL,
  answer VARCHAR(200) NOT NULL DEFAULT '',
  type VARCHAR(20) NOT NULL DEFAULT ''
);
