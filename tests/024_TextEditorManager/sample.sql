SELECT id, name
FROM users -- all users
WHERE id = 1;
