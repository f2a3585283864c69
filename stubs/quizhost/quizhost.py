#!/usr/bin/python3
"""Stand-in for the game server (the web service where hosts log in and run games and players
answer), which is not rebuilt. It loads the display's schema into the local MariaDB, creates a host
logged in from 127.0.0.1 with a sample game, and changes the database as the server does while a
game runs.

usage: quizhost.py setup | start | pause | resume | next | buzz N | answer N correct|incorrect|TEXT
                   | wager N AMOUNT | end | finalize | logout | newgame
N is a player's number, 1 for the first to join."""
import os
import sys
import time

import pymysql

DATABASE = "quizhost_db"
SCHEMA = os.path.join(os.path.dirname(os.path.abspath(__file__)), "..", "..", "004_ALVEZO", "schema.sql")
HOST_ADDRESS = "127.0.0.1"
PLAYERS = ["Ann", "Bob", "Cleo"]
# (title, type, options, typed answer, wager, round image)
QUESTIONS = [
    ("What is the capital of France?", "Q1A", [], False, False, None),
    ("Which planet is the largest?", "Q2-6A", ["Mars", "Jupiter", "Venus", "Earth"], False, False, "round1/planets.png"),
    ("How would you rate tonight's quiz, from 1 to 5?", "S", ["1", "2", "3", "4", "5"], False, False, None),
    ("Name a primary colour.", "Q1A", [], True, False, None),
    ("In which year did the Second World War end?", "Q2-6A", ["1918", "1939", "1945", "1969"], False, True, None),
]


def connect(database=DATABASE):
    return pymysql.connect(unix_socket="/run/mysqld/mysqld.sock", user="root", database=database, autocommit=True)


def one(cur, sql, *args):
    cur.execute(sql, args)
    row = cur.fetchone()
    return row[0] if row else None


def setup():
    """Creates the database and its user afresh, then the host and a pending game."""
    with connect(None) as db, db.cursor() as cur:
        cur.execute(f"DROP DATABASE IF EXISTS {DATABASE}")
        cur.execute(f"CREATE DATABASE {DATABASE}")
        for host in ("localhost", "127.0.0.1"):
            cur.execute(f"CREATE USER IF NOT EXISTS 'quizhost'@'{host}' IDENTIFIED BY 'quizhost'")
            cur.execute(f"GRANT ALL ON {DATABASE}.* TO 'quizhost'@'{host}'")
        cur.execute(f"USE {DATABASE}")
        for statement in open(SCHEMA).read().split(";"):
            sql = "\n".join(line for line in statement.splitlines() if not line.startswith("--")).strip()
            if sql:
                cur.execute(sql)
        cur.execute("INSERT INTO users (user_name, last_ip_address, role, is_login) VALUES (%s, %s, %s, 1)",
                    ("Host", HOST_ADDRESS, "entertainer"))
        cur.execute("INSERT INTO games (title, time_limit) VALUES (%s, %s)", ("Sample game", 90))
        cur.execute("INSERT INTO game_timers (game_id, start_timer) VALUES (%s, %s)", (1, 5))
    newgame()


def newgame():
    """Opens a pending game of the host with its players and questions."""
    with connect() as db, db.cursor() as cur:
        cur.execute("INSERT INTO game_sessions (game_id, status, created_by, `key`, created_at) "
                    "VALUES (%s, %s, %s, %s, UNIX_TIMESTAMP())", (1, "pending", 1, "QUIZ42"))
        session = cur.lastrowid
        for name in PLAYERS:
            cur.execute("INSERT INTO session_participants (session_id, name, score, status) VALUES (%s, %s, 0, %s)",
                        (session, name, "reserved"))
        for order, (title, kind, options, typed, wager, image) in enumerate(QUESTIONS, 1):
            cur.execute("INSERT INTO session_questions (session_id, game_id, title, type, sort_order) "
                        "VALUES (%s, %s, %s, %s, %s)", (session, 1, title, kind, order))
            question = cur.lastrowid
            for option in options:
                cur.execute("INSERT INTO session_question_options (session_question_id, title) VALUES (%s, %s)",
                            (question, option))
            if typed:
                cur.execute("INSERT INTO session_allow_typed_answers (session_question_id) VALUES (%s)", (question,))
            if wager:
                cur.execute("INSERT INTO session_wager_info (session_question_id) VALUES (%s)", (question,))
            if image:
                cur.execute("INSERT INTO session_question_photos (session_question_id, game_id, image) "
                            "VALUES (%s, %s, %s)", (question, 1, image))


def session(cur):
    return one(cur, "SELECT game_session_id FROM game_sessions WHERE status <> %s "
                    "ORDER BY game_session_id DESC LIMIT 1", "finalized")


def player(cur, number):
    cur.execute("SELECT participant_id FROM session_participants WHERE session_id = %s ORDER BY participant_id",
                (session(cur),))
    return cur.fetchall()[int(number) - 1][0]


def current(cur):
    cur.execute("SELECT session_question_id, type FROM session_questions "
                "WHERE session_id = %s AND current = 1 AND passed = 0", (session(cur),))
    return cur.fetchone()


def status(cur, value, started=False):
    if started:
        cur.execute("UPDATE game_sessions SET status = %s, started_at = UNIX_TIMESTAMP() WHERE game_session_id = %s",
                    (value, session(cur)))
    else:
        cur.execute("UPDATE game_sessions SET status = %s WHERE game_session_id = %s", (value, session(cur)))


def next_question(cur):
    """Passes the current question and makes the next one current, with the buzzer open."""
    game = session(cur)
    now = current(cur)
    if now:
        cur.execute("UPDATE session_questions SET current = 0, passed = 1 WHERE session_question_id = %s", (now[0],))
    cur.execute("UPDATE session_questions SET current = 1 WHERE session_id = %s AND passed = 0 "
                "ORDER BY sort_order LIMIT 1", (game,))
    cur.execute("UPDATE game_sessions SET buzzer_user_id = 0, buzzer_available = 1 WHERE game_session_id = %s", (game,))


def buzz(cur, number):
    game, who, (question, _) = session(cur), player(cur, number), current(cur)
    cur.execute("UPDATE game_sessions SET buzzer_user_id = %s, buzzer_available = 0 WHERE game_session_id = %s",
                (who, game))
    cur.execute("INSERT INTO participant_answers (session_participant_id, session_id, question_id, answer, type) "
                "VALUES (%s, %s, %s, '', %s)", (who, game, question, "buzz"))


def answer(cur, number, text):
    """Marks a buzzed player correct or incorrect, or records a player's answer to the question."""
    game, who, (question, kind) = session(cur), player(cur, number), current(cur)
    if text in ("correct", "incorrect"):
        cur.execute("UPDATE participant_answers SET answer = %s WHERE session_participant_id = %s "
                    "AND question_id = %s ORDER BY answer_id DESC LIMIT 1", (text, who, question))
        if text == "correct":
            cur.execute("UPDATE session_participants SET score = score + 10 WHERE participant_id = %s", (who,))
        cur.execute("UPDATE game_sessions SET buzzer_user_id = 0, buzzer_available = %s WHERE game_session_id = %s",
                    (0 if text == "correct" else 1, game))
    else:
        cur.execute("INSERT INTO participant_answers (session_participant_id, session_id, question_id, answer, type) "
                    "VALUES (%s, %s, %s, %s, %s)", (who, game, question, text, kind))


def wager(cur, number, amount):
    cur.execute("INSERT INTO participant_wager (session_participant_id, session_question_id, wager) "
                "VALUES (%s, %s, %s)", (player(cur, number), current(cur)[0], int(amount)))


def main(args):
    if not args or args[0] in ("-h", "--help"):
        print(__doc__)
        return 0
    command = args[0]
    if command == "setup":
        setup()
        return 0
    if command == "newgame":
        newgame()
        return 0
    with connect() as db, db.cursor() as cur:
        if command == "start":
            status(cur, "in progress", started=True)
            next_question(cur)
        elif command == "pause":
            status(cur, "paused")
        elif command == "resume":
            status(cur, "in progress")
        elif command == "next":
            next_question(cur)
        elif command == "buzz":
            buzz(cur, args[1])
        elif command == "answer":
            answer(cur, args[1], " ".join(args[2:]))
        elif command == "wager":
            wager(cur, args[1], args[2])
        elif command == "end":
            cur.execute("UPDATE session_questions SET current = 0, passed = 1 WHERE session_id = %s AND current = 1",
                        (session(cur),))
            status(cur, "end")
        elif command == "finalize":
            status(cur, "finalized")
        elif command == "logout":
            cur.execute("UPDATE users SET is_login = 0 WHERE role = %s", ("entertainer",))
        else:
            print(__doc__)
            return 2
    return 0


if __name__ == "__main__":
    sys.exit(main(sys.argv[1:]))
